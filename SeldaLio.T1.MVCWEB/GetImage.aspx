<%@ Page Language="C#" Inherits="SeldaLio.T1.Common.Security.GetImage" %>
