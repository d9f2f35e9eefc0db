<%@ Page Language="C#" %>
<%@ Import Namespace="com.solletra.project.module.utility" %>
<script runat="server">
    // Allowed extensions and the largest file, in KB
    private static readonly string[] allowedExtensions = { ".jpg", ".png", ".gif", ".txt", ".pdf" };
    private const int maxLength = 2048;

    protected void Upload_Click(object sender, EventArgs e)
    {
        if (!UpLoadHandler.IsAllowedExtension(file, allowedExtensions))
            message.InnerText = "不允许上传该类型的文件";
        else if (!UpLoadHandler.IsAllowedLengths(file, maxLength))
            message.InnerText = "文件不能超过 " + maxLength + " KB";
        else
            message.InnerText = "已保存为 " + UpLoadHandler.SaveFile(file, "upload");
    }

    protected override void OnPreRender(EventArgs e)
    {
        files.DataSource = FileOperator.GetCurrFileList(Server.MapPath("upload"), "*");
        files.DataBind();
        base.OnPreRender(e);
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>上传文件</title></head>
<body>
    <form id="form" runat="server" enctype="multipart/form-data">
        <input type="file" id="file" runat="server" />
        <input type="submit" id="upload" runat="server" value="上传" onserverclick="Upload_Click" />
        <p id="message" runat="server"></p>
        <ul>
            <asp:Repeater id="files" runat="server">
                <ItemTemplate><li><%# Eval("FileName") %> (<%# Eval("Length") %> B)</li></ItemTemplate>
            </asp:Repeater>
        </ul>
    </form>
</body>
</html>
