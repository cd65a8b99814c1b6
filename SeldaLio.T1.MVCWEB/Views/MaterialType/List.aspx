<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>素材列表</title>
    <style type="text/css">body, td, th { font-size: 12px; } table { border-collapse: collapse; } td, th { border: 1px solid #99b; padding: 2px 6px; }</style>
</head>
<body>
    <h3>素材列表</h3>
    <p>[<a href="<%= Url.Action("Add", "MaterialType", new { MaterialId = ViewData["MaterialId"] }) %>">添加素材</a>]</p>
    <table>
        <tr><th>编号</th><th>名称</th><th>描述</th><th>排序</th><th>操作</th></tr>
<%  foreach (TB_Material_Type type in (IList<TB_Material_Type>)ViewData["MaterialTypeList"])
    { %>
        <tr>
            <td><%= type.MIId %></td>
            <td><%= Html.Encode(type.MIName) %></td>
            <td><%= Html.Encode(type.MIDes) %></td>
            <td><%= type.SortId %></td>
            <td><a href="<%= Url.Action("Edit", "MaterialType", new { MaterialId = type.MIId }) %>">修改</a>
                <a href="<%= Url.Action("Del", "MaterialType", new { MaterialId = type.MIId }) %>" onclick="return confirm('确定删除吗？');">删除</a></td>
        </tr>
<%  } %>
    </table>
</body>
</html>
