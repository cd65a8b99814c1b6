<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<%
    TB_Pass pass = (TB_Pass)ViewData["Pass"];
    TB_Append_Pass_Relation relation = (TB_Append_Pass_Relation)ViewData["PassRelation"];
    IList<TB_Pass_Reward> rewardList = (IList<TB_Pass_Reward>)ViewData["RewardList"];
    IList<TB_Pass_Hard> hardList = (IList<TB_Pass_Hard>)ViewData["PassHard"];
    string[,] groups = { { "基础奖励", "JCZG", "JCGX", "jcjl", "2" }, { "A级奖励", "AZG", "AGX", "AJL", "4" }, { "S级奖励", "SSZG", "SSGX", "SSJL", "5" }, { "SSS级奖励", "SSSZG", "SSSGX", "SSSJL", "6" } };
%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>编辑关卡</title>
    <script type="text/javascript">
        function Save(type) { document.getElementById("BtnType").value = type; document.getElementById("PassForm").submit(); }
        function DelThings(id, row) {
            var del = document.getElementById("DelThingsType");
            del.value = del.value + "," + id;
            row.parentNode.removeChild(row);
        }
    </script>
    <script type="text/javascript">
        // 按素材编号取该素材下的地图（MaterialType/GetList），保留当前选中的地图
        function LoadMap() {
            var sel = document.getElementById("MIId"), cur = sel.value, xhr = new XMLHttpRequest();
            xhr.open("GET", "<%= Url.Action("GetList", "MaterialType") %>?gameId=" + document.getElementById("MaterialID").value, true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4 || xhr.status != 200) return;
                var list = JSON.parse(xhr.responseText);
                if (!list.length) return;
                sel.options.length = 0;
                for (var i = 0; i < list.length; i++) sel.options.add(new Option(list[i].text, list[i].id, false, list[i].id == cur));
            };
            xhr.send(null);
        }
        window.onload = LoadMap;
    </script>
</head>
<body>
    <h3>编辑关卡</h3>
    <form id="PassForm" method="post" action="<%= Url.Action("Edit") %>" enctype="multipart/form-data" target="hideFrame">
    <input type="hidden" name="RelationID" value="<%= relation.RelationID %>" />
    <input type="hidden" name="PassId" value="<%= pass.PassId %>" />
    <input type="hidden" name="AGId" value="<%= relation.AGId %>" />
    <input type="hidden" id="BtnType" name="BtnType" value="1" />
    <input type="hidden" id="DelThingsType" name="DelThingsType" value="" />
    <table>
        <tr><td>关卡名称</td><td><input type="text" name="PassName" value="<%= Html.Encode(relation.PassName) %>" /></td></tr>
        <tr><td>关卡描述</td><td><input type="text" name="PassDes" value="<%= Html.Encode(relation.PassDes) %>" /></td></tr>
        <tr><td>位置</td><td>X <input type="text" name="MapX" value="<%= relation.MapX %>" /> Y <input type="text" name="MapY" value="<%= relation.MapY %>" /></td></tr>
        <tr><td>关卡图片</td><td><input type="file" name="PassPic" /></td></tr>
        <tr><td>难度</td><td><select name="PHId">
            <% foreach (TB_Pass_Hard hard in hardList) { %>
            <option value="<%= hard.PHId %>"<%= hard.PHId == pass.PHId ? " selected=\"selected\"" : "" %>><%= Html.Encode(hard.PHName) %></option>
            <% } %>
        </select></td></tr>
        <tr><td>地图</td><td>素材编号 <input type="text" id="MaterialID" value="<%= ViewData["MaterialID"] %>" onchange="LoadMap()" /> <select id="MIId" name="MIId"><option value="<%= pass.MIId %>"><%= pass.MIId %></option></select></td></tr>
        <tr><td>多人关卡</td><td><select name="IsMany"><option value="0">否</option><option value="1"<%= pass.IsMany == "1" ? " selected=\"selected\"" : "" %>>是</option></select>
            人数 <input type="text" name="MinUserNum" value="<%= pass.MinUserNum %>" /> - <input type="text" name="MaxUserNum" value="<%= pass.MaxUserNum %>" /></td></tr>
        <tr><td>分步骤</td><td><select name="IsWithPart"><option value="0">否</option><option value="1"<%= pass.IsWithPart == "1" ? " selected=\"selected\"" : "" %>>是</option></select></td></tr>
        <tr><td>隐藏</td><td><select name="IsHide"><option value="0">否</option><option value="1"<%= pass.IsHide == "1" ? " selected=\"selected\"" : "" %>>是</option></select></td></tr>
        <tr><td>开放</td><td><select name="IsOpen"><option value="1">是</option><option value="0"<%= pass.IsOpen == "0" ? " selected=\"selected\"" : "" %>>否</option></select></td></tr>
        <tr><td>时间限制</td><td><input type="text" name="Time" value="<%= pass.Time %>" /></td></tr>
        <tr><td>攻击次数</td><td><input type="text" name="AttackNum" value="<%= pass.AttackNum %>" /></td></tr>
    </table>
    <% for (int g = 0; g < 4; g++) {
           string zg = "0", gx = "0";
           List<TB_Pass_Reward> rows = new List<TB_Pass_Reward>();
           foreach (TB_Pass_Reward t in rewardList)
           {
               if (t.TaskOrPass != groups[g, 4]) continue;
               if (t.SortId == 1 && t.ObjAttId == 11) zg = t.AttVal.ToString();
               else if (t.SortId == 1 && t.ObjAttId == 13) gx = t.AttVal.ToString();
               else if (t.SortId == 2) rows.Add(t);
           } %>
    <h4><%= groups[g, 0] %></h4>
    <div>战功 <input type="text" name="<%= groups[g, 1] %>" value="<%= zg %>" /> 贡献 <input type="text" name="<%= groups[g, 2] %>" value="<%= gx %>" /></div>
    <% foreach (TB_Pass_Reward t in rows) { %>
    <div>物品编号 <input type="text" name="<%= groups[g, 3] %>" value="<%= t.ObjId %>" /> 数量 <input type="text" name="<%= groups[g, 3] %>Num" value="<%= t.AttVal %>" /><input type="hidden" name="<%= groups[g, 3] %>ID" value="<%= t.ID %>" />
        <a href="javascript:void(0)" onclick="DelThings(<%= t.ID %>, this.parentNode)">删除</a></div>
    <% } %>
    <% for (int r = 0; r < 2; r++) { %>
    <div>物品编号 <input type="text" name="<%= groups[g, 3] %>" /> 数量 <input type="text" name="<%= groups[g, 3] %>Num" /><input type="hidden" name="<%= groups[g, 3] %>ID" /></div>
    <% } %>
    <% } %>
    <input type="button" value="保存" onclick="Save(1)" />
    <input type="button" value="保存并复制到所有难度" onclick="Save(2)" />
    <input type="button" value="保存并编辑关卡地图" onclick="Save(3)" />
    </form>
    <h4>复制难度</h4>
    <form id="CopyForm" method="post" action="<%= Url.Action("Copy") %>" target="hideFrame">
    <input type="hidden" name="cmbHard_Import" value="<%= pass.PassId %>" />
    <input type="hidden" name="iToPassID" value="<%= relation.RelationID %>" />
    复制为 <select name="CoptHard">
        <% foreach (TB_Pass_Hard hard in hardList) { %>
        <option value="<%= hard.PHId %>"><%= Html.Encode(hard.PHName) %></option>
        <% } %>
    </select>
    <input type="submit" value="复制" />
    </form>
    <div>
        <a href="<%= Url.Action("EditCondition", new { PassID = pass.PassId }) %>">过关条件</a>
        <a href="<%= Url.Action("EditScene", new { PassID = pass.PassId, Type = 2 }) %>">关卡剧情</a>
        <a href="<%= Url.Action("DelHard", new { ID = pass.PassId }) %>" target="hideFrame" onclick="return confirm('确定删除该难度？');">删除该难度</a>
    </div>
</body>
</html>
