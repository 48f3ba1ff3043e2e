<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.NewsType.Delete" %>
