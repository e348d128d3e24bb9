// Stand-in for ElectronNET.API.Entities: the option bags the callers fill.
namespace ElectronNET.API.Entities;

public class BrowserWindowOptions
{
    /// <summary>
    /// 0 unless set; Electron.NET defaults the width to 800.
    /// </summary>
    public int Width { get; set; }

    public int Height { get; set; }

    public bool Show { get; set; } = true;

    public bool Modal { get; set; }

    public bool Center { get; set; }

    public string Title { get; set; }

    public bool AlwaysOnTop { get; set; }

    public bool AutoHideMenuBar { get; set; }
}

public class SaveDialogOptions
{
    public string Title { get; set; }

    public FileFilter[] Filters { get; set; }
}

public class FileFilter
{
    public string Name { get; set; }

    public string[] Extensions { get; set; }
}
