<%@ Application Inherits="CapacityManagement.MvcApplication" %>
