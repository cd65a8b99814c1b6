<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>T1 后台管理系统</title>
    <script type="text/javascript">
        // 提示信息；给出url时主窗口转到该地址（保存后的脚本写在隐藏框架 hideFrame 中，以 parent.MsgBox 调用）
        function MsgBox(msg, url) {
            alert(msg);
            if (url) {
                mainFrame.location.href = url;
            }
        }
        // 打开同步服务器面板（顶部框架加高）
        function OpenSysServer() {
            document.getElementById("fsMain").rows = "220,*,0";
        }
        // 关闭同步服务器面板
        function CloseSysServer() {
            document.getElementById("fsMain").rows = "60,*,0";
            var div = topFrame.document.getElementById("divSysServer");
            if (div) div.style.display = "none";
        }
    </script>
</head>
<frameset id="fsMain" rows="60,*,0" frameborder="no" border="0" framespacing="0">
    <frame src="<%= Url.Action("Top", "Index") %>" name="topFrame" id="topFrame" scrolling="no" noresize="noresize" />
    <frameset cols="220,*" frameborder="yes" border="1" framespacing="0">
        <frameset rows="32,*" frameborder="no" border="0" framespacing="0">
            <frame src="<%= Url.Action("LeftButton", "Index") %>" name="leftButton" id="leftButton" scrolling="no" noresize="noresize" />
            <frame src="<%= Url.Action("Left", "Index") %>" name="leftFrame" id="leftFrame" scrolling="auto" />
        </frameset>
        <frame src="<%= Url.Action("BlankRight", "Index") %>" name="mainFrame" id="mainFrame" scrolling="auto" />
    </frameset>
    <frame src="about:blank" name="hideFrame" id="hideFrame" scrolling="no" noresize="noresize" />
</frameset>
<noframes><body>您的浏览器不支持框架。</body></noframes>
</html>
