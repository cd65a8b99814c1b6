<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="SeldaLio.T1.Model" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>副本管理</title>
    <style type="text/css">
        body { font-size: 12px; margin: 6px; }
        ul { margin: 0; padding-left: 14px; }
        a { text-decoration: none; }
    </style>
</head>
<body>
<%  IList<TB_Append_Game> ListType = ViewData["ListType"] as IList<TB_Append_Game>;
    IList<TB_Append_Pass_Relation> ListRelation = ViewData["ListRelation"] as IList<TB_Append_Pass_Relation>;
    IList<TB_Pass> ListPass = ViewData["ListPass"] as IList<TB_Pass>;
    IList<TB_Pass_Hard> HardList = ViewData["HardList"] as IList<TB_Pass_Hard>; %>
    <b>副本管理</b> [<a href="<%= Url.Action("Index", "AppendGame") %>" target="mainFrame">添加副本类型</a>]
    <ul>
<%  foreach (TB_Append_Game game in ListType)
    { %>
        <li><a href="<%= Url.Action("Edit", "AppendGame", new { ID = game.AGId }) %>" target="mainFrame"><%= Html.Encode(game.AGName) %></a>
            [<a href="<%= Url.Action("Add", "Pass", new { AGId = game.AGId, RelationID = 0 }) %>" target="mainFrame">添加关卡</a>]
            <ul>
<%      foreach (TB_Append_Pass_Relation relation in ListRelation.Where(r => r.AGId == game.AGId))
        { %>
                <li><%= Html.Encode(relation.PassName) %>
                    [<a href="<%= Url.Action("Add", "Pass", new { AGId = game.AGId, RelationID = relation.RelationID }) %>" target="mainFrame">添加难度</a>]
                    <ul>
<%          foreach (TB_Pass pass in ListPass.Where(p => p.RelationID == relation.RelationID))
            {
                TB_Pass_Hard hard = HardList.FirstOrDefault(h => h.PHId == pass.PHId); %>
                        <li><a href="<%= Url.Action("Edit", "Pass", new { ID = pass.PassId }) %>" target="mainFrame"><%= Html.Encode(hard != null ? hard.PHName : pass.PassId.ToString()) %></a></li>
<%          } %>
                    </ul>
                </li>
<%      } %>
            </ul>
        </li>
<%  } %>
    </ul>
</body>
</html>
