<%@ Application Inherits="DraleLio.Global" Language="C#" %>
