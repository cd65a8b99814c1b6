<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<%
    IList<TB_Pass_Hard> hardList = (IList<TB_Pass_Hard>)ViewData["PassHard"];
    string[,] groups = { { "基础奖励", "JCZG", "JCGX", "jcjl" }, { "A级奖励", "AZG", "AGX", "AJL" }, { "S级奖励", "SSZG", "SSGX", "SSJL" }, { "SSS级奖励", "SSSZG", "SSSGX", "SSSJL" } };
%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>添加关卡</title>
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
    </script>
</head>
<body>
    <h3>添加关卡</h3>
    <form id="PassForm" method="post" action="<%= Url.Action("AddPass") %>" enctype="multipart/form-data" target="hideFrame">
    <input type="hidden" name="AGId" value="<%= ViewData["AGId"] %>" />
    <input type="hidden" name="RelationID" value="<%= ViewData["RelationID"] %>" />
    <table>
        <tr><td>关卡名称</td><td><input type="text" name="PassName" /></td></tr>
        <tr><td>关卡描述</td><td><input type="text" name="PassDes" /></td></tr>
        <tr><td>位置</td><td>X <input type="text" name="MapX" value="0" /> Y <input type="text" name="MapY" value="0" /></td></tr>
        <tr><td>关卡图片</td><td><input type="file" name="PassPic" /></td></tr>
        <tr><td>难度</td><td><select name="PHId">
            <% foreach (TB_Pass_Hard hard in hardList) { %>
            <option value="<%= hard.PHId %>"><%= Html.Encode(hard.PHName) %></option>
            <% } %>
        </select></td></tr>
        <tr><td>地图</td><td>素材编号 <input type="text" id="MaterialID" value="" onchange="LoadMap()" /> <select id="MIId" name="MIId"><option value="0">请选择</option></select></td></tr>
        <tr><td>多人关卡</td><td><select name="IsMany"><option value="0">否</option><option value="1">是</option></select>
            人数 <input type="text" name="MinUserNum" value="1" /> - <input type="text" name="MaxUserNum" value="1" /></td></tr>
        <tr><td>分步骤</td><td><select name="IsWithPart"><option value="0">否</option><option value="1">是</option></select></td></tr>
        <tr><td>隐藏</td><td><select name="IsHide"><option value="0">否</option><option value="1">是</option></select></td></tr>
        <tr><td>开放</td><td><select name="IsOpen"><option value="1">是</option><option value="0">否</option></select></td></tr>
        <tr><td>时间限制</td><td><input type="text" name="Time" value="0" /></td></tr>
        <tr><td>攻击次数</td><td><input type="text" name="AttackNum" value="0" /></td></tr>
    </table>
    <% for (int g = 0; g < 4; g++) { %>
    <h4><%= groups[g, 0] %></h4>
    <div>战功 <input type="text" name="<%= groups[g, 1] %>" value="0" /> 贡献 <input type="text" name="<%= groups[g, 2] %>" value="0" /></div>
    <% for (int r = 0; r < 3; r++) { %>
    <div>物品编号 <input type="text" name="<%= groups[g, 3] %>" /> 数量 <input type="text" name="<%= groups[g, 3] %>Num" /><input type="hidden" name="<%= groups[g, 3] %>ID" /></div>
    <% } %>
    <% } %>
    <input type="submit" value="保存" />
    </form>
</body>
</html>
