<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Data" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>header</title>
    <style type="text/css">
        body { margin: 0; font-size: 12px; background: #2d5f8b; color: #fff; }
        a { color: #fff; }
        #divSysServer { background: #eef3f8; color: #000; padding: 8px; margin: 4px 8px; border: 1px solid #99b; }
    </style>
    <script type="text/javascript">
        function ShowSysServer() {
            document.getElementById("divSysServer").style.display = "";
            top.OpenSysServer();
        }
    </script>
</head>
<body>
    <div style="height:56px; line-height:56px; padding:0 12px;">
        <b style="font-size:18px;">T1 后台管理系统</b>
        &nbsp;&nbsp;
        <a href="javascript:ShowSysServer();">数据同步</a>
        &nbsp;|&nbsp;
        语言：<a href="<%= Url.Action("SetLanguage", "Language", new { Culture = "zh-CN" }) %>" target="hideFrame">中文</a>
        <a href="<%= Url.Action("SetLanguage", "Language", new { Culture = "en-US" }) %>" target="hideFrame">English</a>
    </div>
    <div id="divSysServer" style="display:none;">
        <form id="formSysServer" method="post" action="<%= Url.Action("SysUpdate", "Index") %>" target="hideFrame">
            同步类型：
            <select name="SysServerType">
                <option value="TB_Npc">NPC</option>
                <option value="TB_Material_Type">素材</option>
                <option value="TB_Append_Pass_Relation">关卡</option>
                <option value="TB_Append_Game">副本类型</option>
            </select>
            编号：<input type="text" name="SysServerID" size="6" />
            <br />
            <% Html.RenderPartial("ServerList"); %>
            <input type="submit" value="同步" />
            <input type="button" value="关闭" onclick="top.CloseSysServer();" />
        </form>
    </div>
</body>
</html>
