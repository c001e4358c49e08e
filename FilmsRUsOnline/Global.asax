<%@ Application Inherits="FilmsRUsOnline.MvcApplication" Language="C#" %>
