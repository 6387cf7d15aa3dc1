<%@ Application Inherits="RealEstate.MvcApplication" Language="C#" %>
