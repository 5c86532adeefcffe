<%@ Application Inherits="GEST_BUS.Global" Language="C#" %>
