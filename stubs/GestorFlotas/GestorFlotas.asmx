<%@ WebService Language="C#" Class="GestorFlotasStub.GestorFlotas" %>
