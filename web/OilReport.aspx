<%@ Page Language="C#" Inherits="Business.OilReport+OilReportHelper" %>
