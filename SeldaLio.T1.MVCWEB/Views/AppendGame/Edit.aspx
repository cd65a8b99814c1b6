<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<%
    TB_Append_Game model = (TB_Append_Game)ViewData["AppendType"];
    IList<TB_Append_Game_References> map = (IList<TB_Append_Game_References>)ViewData["AppendMap"];
    IList<TB_Scene_Info> jqList = (IList<TB_Scene_Info>)ViewData["JQList"];
    int[] px = new int[5];
    int[] py = new int[5];
    foreach (TB_Append_Game_References r in map)
    {
        if (r.CountryId >= 1 && r.CountryId <= 4)
        {
            px[r.CountryId.Value] = r.AGRPositionX ?? 0;
            py[r.CountryId.Value] = r.AGRPositionY ?? 0;
        }
    }
%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>编辑副本类型</title>
    <script type="text/javascript">
        function Save(type) { document.getElementById("BtnType").value = type; document.getElementById("AppendForm").submit(); }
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
    <h3>编辑副本类型</h3>
    <form id="AppendForm" method="post" action="<%= Url.Action("SaveAppend") %>" target="hideFrame">
    <input type="hidden" name="AppendTypeID" value="<%= model.AGId %>" />
    <input type="hidden" id="BtnType" name="BtnType" value="1" />
    <table>
        <tr><td>副本名称</td><td><input type="text" name="AGName" value="<%= Html.Encode(model.AGName) %>" /></td></tr>
        <tr><td>可攻击次数</td><td><input type="text" name="AttackedCount" value="<%= model.AttackedCount %>" /></td></tr>
        <tr><td>地图</td><td>素材编号 <input type="text" id="MaterialID" value="<%= ViewData["MaterialID"] %>" onchange="LoadMap()" /> <select id="MIId" name="MIId"><option value="<%= model.MIId %>"><%= model.MIId %></option></select></td></tr>
        <tr><td>阵营1参考位置</td><td>X <input type="text" name="AX" value="<%= px[1] %>" /> Y <input type="text" name="AY" value="<%= py[1] %>" /></td></tr>
        <tr><td>阵营2参考位置</td><td>X <input type="text" name="CX" value="<%= px[2] %>" /> Y <input type="text" name="CY" value="<%= py[2] %>" /></td></tr>
        <tr><td>阵营3参考位置</td><td>X <input type="text" name="RX" value="<%= px[3] %>" /> Y <input type="text" name="RY" value="<%= py[3] %>" /></td></tr>
        <tr><td>阵营4参考位置</td><td>X <input type="text" name="EX" value="<%= px[4] %>" /> Y <input type="text" name="EY" value="<%= py[4] %>" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="Save(1)" />
    <input type="button" value="保存并编辑副本地图" onclick="Save(2)" />
    </form>
    <h4>副本剧情</h4>
    <table border="1">
        <tr><th>编号</th><th>剧情内容</th><th>图片</th><th>选项</th></tr>
        <% foreach (TB_Scene_Info jq in jqList) { %>
        <tr>
            <td><%= jq.SIId %></td>
            <td><%= Html.Encode(jq.coutent) %></td>
            <td><%= Html.Encode(jq.PicUrl) %></td>
            <td>
                <% foreach (TB_Scene_Sel_Info sel in (IList<TB_Scene_Sel_Info>)ViewData[jq.SIId.ToString()]) { %>
                <div><%= Html.Encode(sel.Coutent) %></div>
                <% } %>
            </td>
        </tr>
        <% } %>
    </table>
    <a href="<%= Url.Action("EditScene", "Pass", new { PassID = model.AGId, Type = 1 }) %>">编辑副本剧情</a>
    <a href="<%= Url.Action("Add", "Pass", new { AGId = model.AGId, RelationID = 0 }) %>">添加关卡</a>
</body>
</html>
