// Stand-in for EASendMail: the message, its addresses and attachments.
namespace EASendMail;

public class MailAddress
{
    public MailAddress(string name, string address)
    {
        Name = name;
        Address = address;
    }

    public string Name { get; set; }

    public string Address { get; set; }
}

public class AddressCollection : List<MailAddress>
{
}

/// <summary>A file attached to a mail; the file is read when it is added, Name is what the recipient sees.</summary>
public class Attachment
{
    internal Attachment(string path)
    {
        Content = File.ReadAllBytes(path);
        Name = Path.GetFileName(path);
    }

    public string Name { get; set; }

    internal byte[] Content { get; }
}

public class SmtpMail
{
    private readonly List<Attachment> _attachments = new();

    /// <summary>The licence code is not checked.</summary>
    public SmtpMail(string license)
    {
    }

    public MailAddress From { get; set; }

    public AddressCollection To { get; set; } = new();

    public AddressCollection Cc { get; set; } = new();

    public AddressCollection Bcc { get; set; } = new();

    public string Subject { get; set; }

    public string TextBody { get; set; }

    public string HtmlBody { get; set; }

    internal IReadOnlyList<Attachment> Attachments => _attachments;

    public Attachment AddAttachment(string path)
    {
        var attachment = new Attachment(path);
        _attachments.Add(attachment);
        return attachment;
    }
}
