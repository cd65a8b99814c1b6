<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>菜单</title>
    <style type="text/css">
        body { margin: 4px; font-size: 12px; background: #dfe8f1; }
    </style>
</head>
<body>
    <input type="button" value="副本" onclick="top.leftFrame.location.href='<%= Url.Action("Left", "Index") %>';" />
    <input type="button" value="NPC" onclick="top.leftFrame.location.href='<%= Url.Action("Left_Npc", "Index") %>';" />
    <input type="button" value="素材库" onclick="top.leftFrame.location.href='<%= Url.Action("Left_Sucai", "Index") %>';" />
</body>
</html>
