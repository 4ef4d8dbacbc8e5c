<%@ Application Language="C#" Inherits="FinalProject.Global" %>
