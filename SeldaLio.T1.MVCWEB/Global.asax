<%@ Application Inherits="SeldaLio.T1.MVCWEB.MvcApplication" Language="C#" %>
