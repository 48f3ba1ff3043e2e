<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.Account.Delete" %>
