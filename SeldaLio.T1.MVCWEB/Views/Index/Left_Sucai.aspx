<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>素材库</title>
    <style type="text/css">
        body { font-size: 12px; margin: 6px; }
        div.sub { margin-left: 14px; }
        a { text-decoration: none; }
    </style>
    <script type="text/javascript">
        var urlList = '<%= Url.Action("List", "MaterialType") %>';
        var urlAdd = '<%= Url.Action("Add", "Material") %>';
        var urlEdit = '<%= Url.Action("Edit", "Material") %>';
        var urlDel = '<%= Url.Action("Del", "Material") %>';
        var urlChild = '<%= Url.Action("Get_Material_List", "Material") %>';
        function Get(url, callback) {
            var xhr = window.XMLHttpRequest ? new XMLHttpRequest() : new ActiveXObject("Microsoft.XMLHTTP");
            xhr.open("GET", url + (url.indexOf("?") < 0 ? "?" : "&") + "t=" + new Date().getTime(), true);
            xhr.onreadystatechange = function () { if (xhr.readyState == 4) callback(xhr.responseText); };
            xhr.send(null);
        }
        function Item(id, name) {
            return '<div><a href="javascript:LoadChild(' + id + ');">+</a> '
                + '<a href="' + urlList + '?MaterialId=' + id + '" target="mainFrame">' + name + '</a>'
                + ' [<a href="' + urlAdd + '?ParentId=' + id + '" target="mainFrame">添加</a>]'
                + ' [<a href="' + urlEdit + '?ID=' + id + '" target="mainFrame">编辑</a>]'
                + ' [<a href="javascript:Del(' + id + ');">删除</a>]'
                + '<div class="sub" id="sub' + id + '"></div></div>';
        }
        // 展开/收起下级素材分类
        function LoadChild(id) {
            var div = document.getElementById("sub" + id);
            if (div.innerHTML != "") { div.innerHTML = ""; return; }
            Get(urlChild + "?MaterialId=" + id, function (text) {
                var list = eval("(" + text + ")");
                var html = "";
                for (var i = 0; i < list.length; i++) html += Item(list[i].MaterialId, list[i].MaterialName);
                div.innerHTML = html;
            });
        }
        function Del(id) {
            if (!confirm("确定删除吗？")) return;
            Get(urlDel + "?MaterialId=" + id, function () { location.reload(); });
        }
    </script>
</head>
<body>
    <b>素材库</b> [<a href="<%= Url.Action("Add", "Material", new { ParentId = 0 }) %>" target="mainFrame">添加分类</a>]
<%  foreach (TB_Material material in (IList<TB_Material>)ViewData["MaterialList"])
    { %>
    <div><a href="javascript:LoadChild(<%= material.MaterialId %>);">+</a>
        <a href="<%= Url.Action("List", "MaterialType", new { MaterialId = material.MaterialId }) %>" target="mainFrame"><%= Html.Encode(material.MaterialName) %></a>
        [<a href="<%= Url.Action("Add", "Material", new { ParentId = material.MaterialId }) %>" target="mainFrame">添加</a>]
        [<a href="<%= Url.Action("Edit", "Material", new { ID = material.MaterialId }) %>" target="mainFrame">编辑</a>]
        [<a href="javascript:Del(<%= material.MaterialId %>);">删除</a>]
        <div class="sub" id="sub<%= material.MaterialId %>"></div></div>
<%  } %>
</body>
</html>
