<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加素材</title>
    <style type="text/css">body, td { font-size: 12px; }</style>
</head>
<body>
    <h3>添加素材</h3>
    <form method="post" action="<%= Url.Action("Add", "MaterialType") %>" enctype="multipart/form-data" target="hideFrame">
        <input type="hidden" name="MaterialId" value="<%= Html.Encode(ViewData["MaterialId"]) %>" />
        <table>
            <tr><td>名称：</td><td><input type="text" name="MIName" /></td></tr>
            <tr><td>描述：</td><td><textarea name="MIDes" rows="3" cols="40"></textarea></td></tr>
            <tr><td>排序：</td><td><input type="text" name="SortId" value="0" size="6" /></td></tr>
            <tr><td>对象编号：</td><td><input type="text" name="ObjId" size="6" /></td></tr>
            <tr><td>图片：</td><td><input type="file" name="MIPic" /></td></tr>
            <tr><td></td><td><input type="submit" value="保存" />
                <a href="<%= Url.Action("List", "MaterialType", new { MaterialId = ViewData["MaterialId"] }) %>">返回列表</a></td></tr>
        </table>
    </form>
</body>
</html>
