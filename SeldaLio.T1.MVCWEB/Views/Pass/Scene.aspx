<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<%
    IList<TB_Scene_Info> sceneList = (IList<TB_Scene_Info>)ViewData["SceneList"];
    string jqType = ViewData["JQType"].ToString();
%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>剧情编辑</title>
    <script type="text/javascript">
        function DelSel(id, row) {
            var del = document.getElementById("DelSelID");
            del.value = del.value + "," + id;
            row.parentNode.removeChild(row);
        }
        function DelJQ(id, i, block) {
            var del = document.getElementById("DelJQID");
            del.value = del.value + "," + id;
            document.getElementById("SceneID" + i).value = "";
            var inputs = block.getElementsByTagName("input");
            for (var k = 0; k < inputs.length; k++) if (inputs[k].name != "SceneID") inputs[k].disabled = true;
            block.style.display = "none";
        }
    </script>
</head>
<body>
    <h3>剧情编辑</h3>
    <form id="SceneForm" method="post" action="<%= Url.Action("EditScene") %>" enctype="multipart/form-data" target="hideFrame">
    <input type="hidden" name="id" value="<%= ViewData["PassID"] %>" />
    <input type="hidden" name="PassID" value="<%= ViewData["PassID"] %>" />
    <input type="hidden" name="Type" value="<%= ViewData["Type"] %>" />
    <input type="hidden" name="JQNum" value="<%= (int)ViewData["iJQNum"] + 1 %>" />
    <input type="hidden" name="iJQSelNum" value="<%= ViewData["iJQSelNum"] %>" />
    <input type="hidden" id="DelSelID" name="DelSelID" value="" />
    <input type="hidden" id="DelJQID" name="DelJQID" value="" />
    <div>剧情类型 <select name="JQType"><option value="1"<%= jqType == "1" ? " selected=\"selected\"" : "" %>>NPC对话</option><option value="2"<%= jqType == "2" ? " selected=\"selected\"" : "" %>>图片</option></select>
        <input type="checkbox" name="DelAll" value="true" />删除原有全部剧情</div>
    <% for (int i = 0; i <= sceneList.Count; i++) {
           TB_Scene_Info scene = i < sceneList.Count ? sceneList[i] : new TB_Scene_Info();
           IList<TB_Scene_Sel_Info> sels = i < sceneList.Count ? (IList<TB_Scene_Sel_Info>)ViewData["PartSceneList" + scene.SIId] : new List<TB_Scene_Sel_Info>(); %>
    <div>
        <input type="hidden" id="SceneID<%= i %>" name="SceneID" value="<%= i < sceneList.Count ? scene.SIId.ToString() : "" %>" />
        <div><b><%= i < sceneList.Count ? "剧情" + (i + 1) : "新剧情" %></b>
            <% if (i < sceneList.Count) { %><a href="javascript:void(0)" onclick="DelJQ(<%= scene.SIId %>, <%= i %>, this.parentNode.parentNode)">删除剧情</a><% } %></div>
        <div>NPC编号 <input type="text" name="NpcID<%= i %>" value="<%= scene.NpcdId %>" />
            图片 <%= Html.Encode(scene.PicUrl) %> <input type="file" name="PicJQURL<%= i %>" /></div>
        <div>剧情内容 <input type="text" name="JQName<%= i %>" value="<%= Html.Encode(scene.coutent) %>" /></div>
        <% foreach (TB_Scene_Sel_Info sel in sels) { %>
        <div>选项 <input type="text" name="JQSelContent<%= i %>" value="<%= Html.Encode(sel.Coutent) %>" /><input type="hidden" name="JQSelType<%= i %>" value="1" /><input type="hidden" name="JQID<%= i %>" value="<%= sel.ID %>" />
            <a href="javascript:void(0)" onclick="DelSel(<%= sel.ID %>, this.parentNode)">删除</a></div>
        <% } %>
        <div>选项 <input type="text" name="JQSelContent<%= i %>" /><input type="hidden" name="JQSelType<%= i %>" value="1" /><input type="hidden" name="JQID<%= i %>" /></div>
    </div>
    <% } %>
    <input type="submit" value="保存" />
    </form>
</body>
</html>
