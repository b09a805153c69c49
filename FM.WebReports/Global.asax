<%@ Application Inherits="FM.WebReports.MvcApplication" Language="C#" %>
