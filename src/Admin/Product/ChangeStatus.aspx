<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.Product.ChangeStatus" %>
