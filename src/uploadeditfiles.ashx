<%@ WebHandler Language="C#" CodeBehind="uploadeditfiles.ashx.cs" Class="CalroMex.uploadeditfiles" %>
