<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>关卡地图编辑</title>
    <style type="text/css">html, body { height: 100%; margin: 0; overflow: hidden; }</style>
</head>
<body>
    <object id="PassFlex" classid="clsid:D27CDB6E-AE6D-11cf-96B8-444553540000" width="100%" height="100%">
        <param name="movie" value="<%= Url.Content("~/Flex/PassFlex.swf") %>" />
        <param name="quality" value="high" />
        <param name="allowScriptAccess" value="sameDomain" />
        <param name="FlashVars" value="id=<%= ViewData["id"] %>" />
        <embed name="PassFlex" src="<%= Url.Content("~/Flex/PassFlex.swf") %>" quality="high" allowScriptAccess="sameDomain"
            FlashVars="id=<%= ViewData["id"] %>" width="100%" height="100%" type="application/x-shockwave-flash" />
    </object>
</body>
</html>
