<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>添加副本类型</title>
    <script type="text/javascript">
        // 按素材编号取该素材下的地图（MaterialType/GetList），保留当前选中的地图
        function LoadMap() {
            var sel = document.getElementById("MIId"), cur = sel.value, xhr = new XMLHttpRequest();
            xhr.open("GET", "<%= Url.Action("GetList", "MaterialType") %>?gameId=" + document.getElementById("MaterialID").value, true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4 || xhr.status != 200) return;
                var list = JSON.parse(xhr.responseText);
                if (!list.length) return;
                sel.options.length = 0;
                for (var i = 0; i < list.length; i++) sel.options.add(new Option(list[i].text, list[i].id, false, list[i].id == cur));
            };
            xhr.send(null);
        }
    </script>
</head>
<body>
    <h3>添加副本类型</h3>
    <form id="AppendForm" method="post" action="<%= Url.Action("Save") %>" target="hideFrame">
    <table>
        <tr><td>副本名称</td><td><input type="text" name="AGName" /></td></tr>
        <tr><td>可攻击次数</td><td><input type="text" name="AttackedCount" value="0" /></td></tr>
        <tr><td>地图</td><td>素材编号 <input type="text" id="MaterialID" value="" onchange="LoadMap()" /> <select id="MIId" name="MIId"><option value="0">无</option></select></td></tr>
        <tr><td>阵营1参考位置</td><td>X <input type="text" name="AX" value="0" /> Y <input type="text" name="AY" value="0" /></td></tr>
        <tr><td>阵营2参考位置</td><td>X <input type="text" name="CX" value="0" /> Y <input type="text" name="CY" value="0" /></td></tr>
        <tr><td>阵营3参考位置</td><td>X <input type="text" name="RX" value="0" /> Y <input type="text" name="RY" value="0" /></td></tr>
        <tr><td>阵营4参考位置</td><td>X <input type="text" name="EX" value="0" /> Y <input type="text" name="EY" value="0" /></td></tr>
    </table>
    <input type="submit" value="保存" />
    </form>
</body>
</html>
