<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.News.Delete" %>
