<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<%
    IList<TB_Gloabal_Task_Target> passTJ = (IList<TB_Gloabal_Task_Target>)ViewData["PassTJ"];
    IList<TB_Pass_Part> parts = (IList<TB_Pass_Part>)ViewData["Part"];
    string userLevel = "0";
    foreach (TB_Gloabal_Task_Target t in passTJ)
    {
        if (t.TaskOrNpc == "6" && t.SortId == 1) userLevel = t.Att_Val.ToString();
    }
%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">body, td { font-size: 12px; }</style>
    <title>过关条件</title>
    <script type="text/javascript">
        function DelTarget(id, row) {
            var del = document.getElementById("DelTargetID");
            del.value = del.value + "," + id;
            row.parentNode.removeChild(row);
        }
        function DelGroup(id, block) {
            var del = document.getElementById("DelGroupID");
            del.value = del.value + "," + id;
            var inputs = block.getElementsByTagName("input");
            for (var i = 0; i < inputs.length; i++) {
                if (inputs[i].name == "TJZID") inputs[i].value = "";
                else inputs[i].disabled = true;
            }
            var selects = block.getElementsByTagName("select");
            for (var j = 0; j < selects.length; j++) selects[j].disabled = true;
            block.style.display = "none";
        }
    </script>
</head>
<body>
    <h3>过关条件</h3>
    <form id="ConditionForm" method="post" action="<%= Url.Action("EditCondition") %>" target="hideFrame">
    <input type="hidden" name="PassID" value="<%= ViewData["PassID"] %>" />
    <input type="hidden" name="iTotalNum" value="<%= ViewData["iTJNum"] %>" />
    <input type="hidden" id="DelTargetID" name="DelTargetID" value="" />
    <input type="hidden" id="DelGroupID" name="DelGroupID" value="" />
    <div>等级要求 <input type="text" name="UserLevel" value="<%= userLevel %>" /></div>
    <h4>过关目标</h4>
    <% foreach (TB_Gloabal_Task_Target t in passTJ) { if (t.TaskOrNpc != "4") continue; %>
    <div>目标编号 <input type="text" name="HTJName" value="<%= Html.Encode(t.ObjId) %>" /> 数量 <input type="text" name="HTJNum" value="<%= t.Att_Val %>" /><input type="hidden" name="HTJID" value="<%= t.ID %>" />
        <a href="javascript:void(0)" onclick="DelTarget(<%= t.ID %>, this.parentNode)">删除</a></div>
    <% } %>
    <% for (int r = 0; r < 2; r++) { %>
    <div>目标编号 <input type="text" name="HTJName" /> 数量 <input type="text" name="HTJNum" /><input type="hidden" name="HTJID" /></div>
    <% } %>
    <h4>限制条件</h4>
    <% foreach (TB_Gloabal_Task_Target t in passTJ) { if (t.TaskOrNpc != "6" || t.SortId != 2) continue; %>
    <div>条件编号 <input type="text" name="XSTJName" value="<%= Html.Encode(t.ObjId) %>" /> 数量 <input type="text" name="XSTJNum" value="<%= t.Att_Val %>" /><input type="hidden" name="XSTJID" value="<%= t.ID %>" />
        <a href="javascript:void(0)" onclick="DelTarget(<%= t.ID %>, this.parentNode)">删除</a></div>
    <% } %>
    <% for (int r = 0; r < 2; r++) { %>
    <div>条件编号 <input type="text" name="XSTJName" /> 数量 <input type="text" name="XSTJNum" /><input type="hidden" name="XSTJID" /></div>
    <% } %>
    <h4>步骤</h4>
    <input type="hidden" name="iTJZNum" value="<%= parts.Count + 1 %>" />
    <% for (int k = 0; k <= parts.Count; k++) {
           IList<TB_Gloabal_Task_Target> partTJ = k < parts.Count ? (IList<TB_Gloabal_Task_Target>)ViewData["PartTJ" + parts[k].PPId] : new List<TB_Gloabal_Task_Target>(); %>
    <div>
        <input type="hidden" name="TJZID" value="<%= k < parts.Count ? parts[k].PPId.ToString() : "" %>" />
        <div>
            <b><%= k < parts.Count ? Html.Encode(parts[k].PPName) : "新步骤" %></b>
            <% if (k < parts.Count) { %><a href="javascript:void(0)" onclick="DelGroup(<%= parts[k].PPId %>, this.parentNode.parentNode)">删除步骤</a><% } %>
        </div>
        <% foreach (TB_Gloabal_Task_Target t in partTJ) { %>
        <div>判断类型 <input type="text" name="TJZTJ<%= k %>1" value="<%= Html.Encode(t.Judge_Type) %>" />
            类别 <select name="TJZTJ<%= k %>2"><option value="1"<%= t.SortId == 1 ? " selected=\"selected\"" : "" %>>属性</option><option value="2"<%= t.SortId == 2 ? " selected=\"selected\"" : "" %>>物品</option></select>
            目标编号 <input type="text" name="TJZTJ<%= k %>3" value="<%= Html.Encode(t.ObjId) %>" />
            数量 <input type="text" name="TJZTJ<%= k %>Num" value="<%= t.Att_Val %>" /><input type="hidden" name="TJZTJ<%= k %>ID" value="<%= t.ID %>" />
            <a href="javascript:void(0)" onclick="DelTarget(<%= t.ID %>, this.parentNode)">删除</a></div>
        <% } %>
        <div>判断类型 <input type="text" name="TJZTJ<%= k %>1" />
            类别 <select name="TJZTJ<%= k %>2"><option value="1">属性</option><option value="2" selected="selected">物品</option></select>
            目标编号 <input type="text" name="TJZTJ<%= k %>3" />
            数量 <input type="text" name="TJZTJ<%= k %>Num" /><input type="hidden" name="TJZTJ<%= k %>ID" /></div>
    </div>
    <% } %>
    <input type="submit" value="保存" />
    </form>
</body>
</html>
