/*
 * Shared WinForms helpers. Afirmatie is a message dialog laid out in code. Erori shows an
 * exception in a standard error box. DescNet is a dialog that downloads a file when it appears. It
 * downloads into a ".part" file and renames that file only when the download succeeds. On
 * completion it sets its two outcome flags and closes itself, so the caller reads PassNuiNet and
 * PassDEsuat after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// The one-button sibling of Intrebare: shows a message and closes on OK (or Escape).
/// </summary>
public class Afirmatie : Form
{
    private readonly Label AfisareAfirmatie;
    private readonly Button ButonOk;

    /// <summary>
    /// Sizes and positions are fixed, so a long message must fit the 556 by 204 label area, where
    /// the text is centred.
    /// </summary>
    public Afirmatie(string TextAfirmatie)
    {
        AfisareAfirmatie = new Label
        {
            BackColor = System.Drawing.Color.White,
            ForeColor = System.Drawing.Color.Black,
            Font = new System.Drawing.Font("Segoe UI", 12f),
            Location = new System.Drawing.Point(12, 9),
            Size = new System.Drawing.Size(556, 204),
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            Text = TextAfirmatie
        };
        ButonOk = new Button
        {
            Font = new System.Drawing.Font("Segoe UI Semibold", 18f, System.Drawing.FontStyle.Bold),
            Location = new System.Drawing.Point(237, 227),
            Size = new System.Drawing.Size(106, 57),
            Text = "OK",
            DialogResult = DialogResult.OK
        };
        // The DialogResult set above already closes a modal dialog; the explicit Close also covers
        // a form opened with Show.
        ButonOk.Click += (s, e) => Close();
        Controls.Add(AfisareAfirmatie);
        Controls.Add(ButonOk);
        // Because OK is both the accept and the cancel button, Enter and Escape both press it.
        AcceptButton = CancelButton = ButonOk;
        ClientSize = new System.Drawing.Size(580, 297);
        // Without a control box there is no title-bar close button, so OK is the normal way out.
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        Name = "Afirmatie";
    }
}

/// <summary>
/// Reports an error to the user; the text comes from Functions.GetFullErrorMessage.
/// </summary>
public static class Erori
{
    /// <summary>
    /// includeStack is passed on, so the caller decides whether the stack trace appears in the box.
    /// </summary>
    public static void FErr(Exception ex, bool includeStack)
    {
        MessageBox.Show(ex.GetFullErrorMessage(includeStack), "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}

/// <summary>
/// Download dialog: fetches url into destinationPath while it is shown, then closes itself.
/// PassNuiNet: the server could not be reached; PassDEsuat: the download failed. On failure no
/// partial file is left. The appSetting "AdresaDescarcare", when set, replaces the address the
/// code names up to the file name.
/// </summary>
public class DescNet : Form
{
    public bool PassNuiNet { get; set; }
    public bool PassDEsuat { get; set; }

    private readonly string url;
    private readonly string destinationPath;
    private readonly ProgressBar progres = new ProgressBar { Dock = DockStyle.Bottom, Height = 24 };
    private readonly WebClient client = new WebClient();

    public DescNet(string url, string destinationPath)
    {
        string baza = ConfigurationManager.AppSettings["AdresaDescarcare"];
        // Only the last path segment of url is kept. For example, base "B/" and url
        // "x/y/setup.zip" give "B/setup.zip". A url with no slash is used whole, since LastIndexOf
        // returns -1 and the substring starts at 0.
        this.url = string.IsNullOrEmpty(baza) ? url : baza.TrimEnd('/') + "/" + url.Substring(url.LastIndexOf('/') + 1);
        this.destinationPath = destinationPath;
        Text = "Descarcare " + Path.GetFileName(destinationPath);
        ClientSize = new System.Drawing.Size(420, 60);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        ControlBox = false;
        Controls.Add(new Label { Text = this.url, Dock = DockStyle.Top, AutoEllipsis = true });
        Controls.Add(progres);
        client.DownloadProgressChanged += (s, e) => progres.Value = e.ProgressPercentage;
        client.DownloadFileCompleted += Terminat;
        // Starting the download on Shown means the dialog is visible before any progress or
        // completion event arrives.
        Shown += (s, e) => client.DownloadFileAsync(new Uri(this.url), destinationPath + ".part");
    }

    private void Terminat(object sender, AsyncCompletedEventArgs e)
    {
        string partial = destinationPath + ".part";
        if (e.Error == null && !e.Cancelled)
        {
            // File.Move does not overwrite, so an existing destination file is deleted first.
            if (File.Exists(destinationPath))
                File.Delete(destinationPath);
            File.Move(partial, destinationPath);
        }
        else
        {
            // Only these network failures count as "no connection". Any other error, a
            // cancellation or a non-WebException (where status is null) sets PassDEsuat instead.
            var status = (e.Error as WebException)?.Status;
            PassNuiNet = status == WebExceptionStatus.NameResolutionFailure || status == WebExceptionStatus.ConnectFailure
                || status == WebExceptionStatus.ProxyNameResolutionFailure || status == WebExceptionStatus.Timeout;
            PassDEsuat = !PassNuiNet;
            if (File.Exists(partial))
                File.Delete(partial);
        }
        // The client is disposed before Close; the outcome flags stay readable on the closed form.
        client.Dispose();
        Close();
    }
}
