<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.SlideShow.Delete" %>
