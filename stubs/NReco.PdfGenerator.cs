// Stand-in for NReco.PdfGenerator, which is not served here: only the members that ConvertForm calls.
// Its licence check stays in force: it accepts no key, so GeneratePdf always refuses and writes nothing.
using System;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        public string PdfToolPath { get; set; }

        public LicenseInfo License { get; } = new LicenseInfo();

        public void GeneratePdf(string htmlContent, string coverHtml, string outputPdfFilePath)
        {
            throw new InvalidOperationException("PDF generation refused: a valid license key is required.");
        }
    }

    public class LicenseInfo
    {
        public void SetLicenseKey(string owner, string key)
        {
        }
    }
}
