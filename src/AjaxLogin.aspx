<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.AjaxLogin" %>
