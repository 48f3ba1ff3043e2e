<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.Orders.ChangeStatus" %>
