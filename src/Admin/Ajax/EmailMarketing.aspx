<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.Ajax.EmailMarketing" %>
