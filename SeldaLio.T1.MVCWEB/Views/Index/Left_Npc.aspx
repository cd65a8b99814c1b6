<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>NPC系统</title>
    <style type="text/css">
        body { font-size: 12px; margin: 6px; }
        ul { margin: 0; padding-left: 14px; }
        a { text-decoration: none; }
    </style>
</head>
<body>
    <b>NPC系统</b> [<a href="<%= Url.Action("Add", "Npc") %>" target="mainFrame">添加NPC</a>]
    <ul>
<%  foreach (TB_Npc npc in (IList<TB_Npc>)ViewData["NpcList"])
    { %>
        <li><a href="<%= Url.Action("Edit", "Npc", new { ID = npc.NpcId }) %>" target="mainFrame"><%= Html.Encode(npc.NpcName) %></a>
            [<a href="<%= Url.Action("Del", "Npc", new { ID = npc.NpcId }) %>" onclick="return confirm('确定删除吗？');">删除</a>]</li>
<%  } %>
    </ul>
</body>
</html>
