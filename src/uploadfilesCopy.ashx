<%@ WebHandler Language="C#" CodeBehind="uploadfilesCopy.ashx.cs" Class="CalroMex.uploadfilesCopy" %>
