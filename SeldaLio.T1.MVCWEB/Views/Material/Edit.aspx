<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改素材分类</title>
    <style type="text/css">body, td { font-size: 12px; }</style>
</head>
<body>
<%  TB_Material material = (TB_Material)ViewData["Material"]; %>
    <h3>修改素材分类</h3>
    <form method="post" action="<%= Url.Action("Edit", "Material") %>" target="hideFrame">
        <input type="hidden" name="MaterialId" value="<%= material.MaterialId %>" />
        <table>
            <tr><td>名称：</td><td><input type="text" name="MaterialName" value="<%= Html.Encode(material.MaterialName) %>" /></td></tr>
            <tr><td>描述：</td><td><textarea name="MaterialDes" rows="3" cols="40"><%= Html.Encode(material.MaterialDes) %></textarea></td></tr>
            <tr><td>公用：</td><td><select name="IsCommon"><option value="1"<%= material.IsCommon == "1" ? " selected=\"selected\"" : "" %>>是</option><option value="0"<%= material.IsCommon != "1" ? " selected=\"selected\"" : "" %>>否</option></select></td></tr>
            <tr><td>地图素材：</td><td><select name="IsMap"><option value="1"<%= material.IsMap == "1" ? " selected=\"selected\"" : "" %>>是</option><option value="0"<%= material.IsMap != "1" ? " selected=\"selected\"" : "" %>>否</option></select></td></tr>
            <tr><td></td><td><input type="submit" value="保存" /></td></tr>
        </table>
    </form>
</body>
</html>
