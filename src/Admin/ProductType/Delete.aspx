<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.ProductType.Delete" %>
