<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.CS" %>
