<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改NPC</title>
    <style type="text/css">body, td { font-size: 12px; }</style>
</head>
<body>
<%  TB_Npc npc = (TB_Npc)ViewData["Npc"]; %>
    <h3>修改NPC</h3>
    <form method="post" action="<%= Url.Action("EditSave", "Npc") %>" enctype="multipart/form-data" target="hideFrame">
        <input type="hidden" name="ID" value="<%= npc.NpcId %>" />
        <table>
            <tr><td>编号：</td><td><%= npc.NpcId %></td></tr>
            <tr><td>NPC名称：</td><td><input type="text" name="NpcName" value="<%= Html.Encode(npc.NpcName) %>" /></td></tr>
            <tr><td>图片：</td><td><input type="file" name="NpcPic" /></td></tr>
            <tr><td></td><td><input type="submit" value="保存" /></td></tr>
        </table>
    </form>
</body>
</html>
