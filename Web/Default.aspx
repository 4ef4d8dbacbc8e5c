<%@ Page Language="C#" %>
<%-- The site's root page, where Mono's forms authentication sends a login without ReturnUrl: on to the default page. --%>
<% Response.Redirect(FormsAuthentication.DefaultUrl); %>
