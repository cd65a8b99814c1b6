<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="System.Data" %>
<div class="serverlist">
    服务器：
<% DataTable dtServer = ViewData["dtServer"] as DataTable;
   if (dtServer != null)
   {
       foreach (DataRow row in dtServer.Rows)
       { %>
    <label><input type="checkbox" name="ServerID" value="<%= Html.Encode(row["key"]) %>" /><%= Html.Encode(row["key"]) %></label>
<%     }
   } %>
</div>
