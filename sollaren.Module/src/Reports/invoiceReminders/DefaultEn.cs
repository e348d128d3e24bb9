/*
 * Defines an A4 DevExpress report over a collection of Invoice objects. Its whole layout is built
 * in InitializeComponent, which the constructor calls once. The Details band prints the heading
 * block for each invoice: the logo, the customer panel, the company settings column, the dates,
 * the number and the header text. Two detail report bands follow it: one lists Rows with a
 * subtotal footer, and the other lists VatTotals with the grand total and the paid and due panel.
 * Controls get data only through expression bindings evaluated at BeforePrint, so every property
 * name in those strings must exist on the bound objects.
 */
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace sollaren.Module.Reports.invoiceReminders;

/// <summary>
/// Final reminder report bound to the Invoice collection data source. The Details band breaks the
/// page before itself unless at the top of a page, so each invoice starts on a new page.
/// </summary>
public class DefaultEn : XtraReport
{
    private IContainer components;
    private DetailBand Details;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    /// <summary>
    /// Page footer holding xrLabel2, bound to [ExtraInvoiceInfo]; ExtraInfoTekst in BtwRegelsVoet
    /// binds the same field.
    /// </summary>
    private PageFooterBand Paginavoet;
    private ReportHeaderBand Factuurkop;
    private XRControlStyle Title;
    private XRControlStyle FieldCaption;
    private XRControlStyle PageInfo;
    private XRControlStyle DataField;
    private XRLabel labelWebsite;
    private XRLabel labelEmail;
    private XRLabel labelTelefoon;
    /// <summary>
    /// Unlike the neighbouring labels, which read [Settings].[...], labelIBAN and labelBank bind
    /// AccountNumber and AccountName on the invoice itself.
    /// </summary>
    private XRLabel labelIBAN;
    private XRLabel labelBank;
    private XRLabel labelBTWNummer;
    private XRLine lijn4;
    private XRLabel labelKvkNummer;
    private XRLabel labelBedrijfsadres2Klein;
    private XRLabel labelBedrijfsadres1Klein;
    private XRLabel labelBedrijfsnaam2Klein;
    private XRLabel labelBedrijfsnaam1Klein;
    private XRLine lijn2;
    private XRLabel labelBedrijfAdres2;
    private XRLabel labelBedrijfAdres1;
    private XRLabel labelBedrijfsnaam1;
    private XRLabel labelWebsiteTekst;
    private XRLabel labelEmailTekst;
    private XRLabel labelTelefoonTekst;
    private XRLabel labelIBANTekst;
    private XRLabel labelKvkNummerTekst;
    private XRLabel labelBTWNummerTekst;
    private XRLabel labelBankTekst;
    private XRLabel labelAdresTekst;
    private XRLine lijn3;
    private XRLine lijn1;
    private CalculatedField KlantWoonplaatsHoofdletters;
    /// <summary>
    /// The footer sums PriceTotalExcludingVat over the current invoice's rows into totaalIncl; rows
    /// of 10.00 and 5.50 print 15.50 through {0:c2}.
    /// </summary>
    private DetailReportBand FactuurRegels;
    private DetailBand FactuurRegel;
    private XRLabel regelSubtotaal;
    private XRLabel regelPrijsEenheid;
    private XRLabel regelAantal;
    private XRLabel regelProductService;
    private ReportHeaderBand FactuurRegelsKop;
    private XRLine lijnBoven;
    private XRLabel kopSubtotaal;
    private XRLabel kopAantal;
    private XRLabel kopBTW;
    private XRLabel kopPrijsEenheid;
    private XRLabel kopProductenDiensten;
    private ReportFooterBand FactuurRegelsVoet;
    private XRLine lijnOnder;
    private XRLabel totaalIncl;
    private XRLabel totaalEx;
    /// <summary>
    /// Prints one BtwRegel per VatTotals entry (VatName, VatTotal), then a footer whose bold total
    /// comes from PriceTotalIncludingVat rather than from summing these rows.
    /// </summary>
    private DetailReportBand BtwRegels;
    private DetailBand BtwRegel;
    private XRLabel btwRegelBedrag;
    private XRLabel btwRegelNaam;
    private ReportFooterBand BtwRegelsVoet;
    private XRLabel totaal;
    private XRLine lijnTotaalOnder;
    private XRLine lijnTotaalBoven;
    private XRLabel totaalTekst;
    private XRLabel labelDocumentNummer;
    private XRLabel labelDocumentDatum;
    private XRLabel labelDocumentNaam;
    private XRPanel boxBedrijfsgegevens;
    private XRLabel labelBedrijfContact;
    private XRLabel labelDocumentToelichting;
    private ReportFooterBand Factuurvoet;
    private XRLabel voettekst;
    private XRLabel regelBTW;
    /// <summary>
    /// Internal, so other code in the assembly can reach it; [Settings].[CompanyLogo] is zoomed to
    /// fit the 871.5 by 294.2 box at the top left.
    /// </summary>
    internal XRPictureBox afbeeldingLogo;
    private XRControlStyle TekstKop;
    private XRControlStyle Lijn;
    private XRLabel labelKlantPostcodeWoonplaats;
    private CalculatedField KlantPostcodeWoonplaats;
    private XRLabel xrLabel1;
    private CalculatedField BedrijfPostcodeWoonplaats;
    private XRControlStyle KleineTekst;
    private XRControlStyle LijnGroen;
    private XRControlStyle TekstKopGroen;
    private XRLabel regelToelichting;
    private XRLabel xrLabel2;
    private XRLabel xrLabel4;
    private XRLabel ExtraInfoTekst;
    private XRLabel xrLabel3;
    private XRPanel boxReedsBetaald;
    private XRLabel xrLabel6;
    /// <summary>
    /// xrLabel5 and xrLabel7 have format strings without {0}, so they print a fixed caption; the
    /// bound InvoiceAmountPaid value only decides whether the label shows.
    /// </summary>
    private XRLabel xrLabel5;
    /// <summary>
    /// xrLabel8 tests InvoiceAmountPaid &gt; 0, while the other three labels test != 0, so a
    /// negative paid amount shows the paid line without the PricePaymentTotal value.
    /// </summary>
    private XRLabel xrLabel8;
    private XRLabel xrLabel7;
    /// <summary>
    /// This single instance feeds the report and both detail report bands.
    /// </summary>
    private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource1;
    /// <summary>
    /// Shows [WatermarkText] on a gainsboro background; Visible is Len &gt; 0, so an empty string
    /// hides it, and AutoWidth widens the label to fit the text.
    /// </summary>
    private XRLabel xrLabel9;

    public DefaultEn()
    {
        // This builds every band, binding and style. Bindings are evaluated in BeforePrint, so the
        // data shape must match the expressions here.
        InitializeComponent();
    }

    /// <summary>
    /// The components field is never assigned in this class, so the null check is what keeps
    /// disposal from throwing.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Runs whether or not disposing is true, so the base report always gets its own cleanup.
        base.Dispose(disposing);
    }

    /// <summary>
    /// All sizes and positions are in tenths of a millimetre at Dpi 254. For example, A4 is 2100 by
    /// 2970, and the margins of 132, 127, 64 and 98 must match the TopMargin and BottomMargin
    /// heights. Invoice rows print at detail level 0 and VAT totals at level 1, both from the same
    /// data source. The paid and due amounts show only when InvoiceAmountPaid is non-zero;
    /// otherwise their labels bind to null and shrink away.
    /// </summary>
    private void InitializeComponent()
    {
            this.collectionDataSource1 = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource();
            this.Details = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.labelDocumentToelichting = new DevExpress.XtraReports.UI.XRLabel();
            this.boxBedrijfsgegevens = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.labelKlantPostcodeWoonplaats = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfContact = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfAdres2 = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfAdres1 = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfsnaam1 = new DevExpress.XtraReports.UI.XRLabel();
            this.labelDocumentNummer = new DevExpress.XtraReports.UI.XRLabel();
            this.labelDocumentDatum = new DevExpress.XtraReports.UI.XRLabel();
            this.labelDocumentNaam = new DevExpress.XtraReports.UI.XRLabel();
            this.labelWebsiteTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelEmailTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelTelefoonTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelIBANTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelKvkNummerTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBTWNummerTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBankTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.labelAdresTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.lijn3 = new DevExpress.XtraReports.UI.XRLine();
            this.lijn1 = new DevExpress.XtraReports.UI.XRLine();
            this.labelWebsite = new DevExpress.XtraReports.UI.XRLabel();
            this.labelEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.labelTelefoon = new DevExpress.XtraReports.UI.XRLabel();
            this.labelIBAN = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBank = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBTWNummer = new DevExpress.XtraReports.UI.XRLabel();
            this.lijn4 = new DevExpress.XtraReports.UI.XRLine();
            this.labelKvkNummer = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfsadres2Klein = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfsadres1Klein = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfsnaam2Klein = new DevExpress.XtraReports.UI.XRLabel();
            this.labelBedrijfsnaam1Klein = new DevExpress.XtraReports.UI.XRLabel();
            this.lijn2 = new DevExpress.XtraReports.UI.XRLine();
            this.afbeeldingLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Paginavoet = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Factuurkop = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Title = new DevExpress.XtraReports.UI.XRControlStyle();
            this.FieldCaption = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            this.DataField = new DevExpress.XtraReports.UI.XRControlStyle();
            this.KlantWoonplaatsHoofdletters = new DevExpress.XtraReports.UI.CalculatedField();
            this.FactuurRegels = new DevExpress.XtraReports.UI.DetailReportBand();
            this.FactuurRegel = new DevExpress.XtraReports.UI.DetailBand();
            this.regelToelichting = new DevExpress.XtraReports.UI.XRLabel();
            this.regelBTW = new DevExpress.XtraReports.UI.XRLabel();
            this.regelSubtotaal = new DevExpress.XtraReports.UI.XRLabel();
            this.regelPrijsEenheid = new DevExpress.XtraReports.UI.XRLabel();
            this.regelAantal = new DevExpress.XtraReports.UI.XRLabel();
            this.regelProductService = new DevExpress.XtraReports.UI.XRLabel();
            this.FactuurRegelsKop = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lijnBoven = new DevExpress.XtraReports.UI.XRLine();
            this.kopSubtotaal = new DevExpress.XtraReports.UI.XRLabel();
            this.kopAantal = new DevExpress.XtraReports.UI.XRLabel();
            this.kopBTW = new DevExpress.XtraReports.UI.XRLabel();
            this.kopPrijsEenheid = new DevExpress.XtraReports.UI.XRLabel();
            this.kopProductenDiensten = new DevExpress.XtraReports.UI.XRLabel();
            this.FactuurRegelsVoet = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.totaalIncl = new DevExpress.XtraReports.UI.XRLabel();
            this.totaalEx = new DevExpress.XtraReports.UI.XRLabel();
            this.lijnOnder = new DevExpress.XtraReports.UI.XRLine();
            this.BtwRegels = new DevExpress.XtraReports.UI.DetailReportBand();
            this.BtwRegel = new DevExpress.XtraReports.UI.DetailBand();
            this.btwRegelBedrag = new DevExpress.XtraReports.UI.XRLabel();
            this.btwRegelNaam = new DevExpress.XtraReports.UI.XRLabel();
            this.BtwRegelsVoet = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.boxReedsBetaald = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.ExtraInfoTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.totaal = new DevExpress.XtraReports.UI.XRLabel();
            this.lijnTotaalOnder = new DevExpress.XtraReports.UI.XRLine();
            this.lijnTotaalBoven = new DevExpress.XtraReports.UI.XRLine();
            this.totaalTekst = new DevExpress.XtraReports.UI.XRLabel();
            this.Factuurvoet = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.voettekst = new DevExpress.XtraReports.UI.XRLabel();
            this.TekstKop = new DevExpress.XtraReports.UI.XRControlStyle();
            this.Lijn = new DevExpress.XtraReports.UI.XRControlStyle();
            this.KlantPostcodeWoonplaats = new DevExpress.XtraReports.UI.CalculatedField();
            this.BedrijfPostcodeWoonplaats = new DevExpress.XtraReports.UI.CalculatedField();
            this.KleineTekst = new DevExpress.XtraReports.UI.XRControlStyle();
            this.LijnGroen = new DevExpress.XtraReports.UI.XRControlStyle();
            this.TekstKopGroen = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // collectionDataSource1
            // 
            this.collectionDataSource1.Name = "collectionDataSource1";
            this.collectionDataSource1.ObjectTypeName = "sollaren.Module.BusinessObjects.Invoice";
            this.collectionDataSource1.TopReturnedRecords = 0;
            // 
            // Details
            // 
            this.Details.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.xrLabel4,
            this.xrLabel1,
            this.labelDocumentToelichting,
            this.boxBedrijfsgegevens,
            this.labelDocumentNummer,
            this.labelDocumentDatum,
            this.labelDocumentNaam,
            this.labelWebsiteTekst,
            this.labelEmailTekst,
            this.labelTelefoonTekst,
            this.labelIBANTekst,
            this.labelKvkNummerTekst,
            this.labelBTWNummerTekst,
            this.labelBankTekst,
            this.labelAdresTekst,
            this.lijn3,
            this.lijn1,
            this.labelWebsite,
            this.labelEmail,
            this.labelTelefoon,
            this.labelIBAN,
            this.labelBank,
            this.labelBTWNummer,
            this.lijn4,
            this.labelKvkNummer,
            this.labelBedrijfsadres2Klein,
            this.labelBedrijfsadres1Klein,
            this.labelBedrijfsnaam2Klein,
            this.labelBedrijfsnaam1Klein,
            this.lijn2,
            this.afbeeldingLogo});
            this.Details.Dpi = 254F;
            this.Details.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.Details.HeightF = 1073F;
            this.Details.Name = "Details";
            this.Details.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Details.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.Details.StylePriority.UseFont = false;
            this.Details.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.AutoWidth = true;
            this.xrLabel9.BackColor = System.Drawing.Color.Gainsboro;
            this.xrLabel9.Dpi = 254F;
            this.xrLabel9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[WatermarkText]"),
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Len([WatermarkText]) > 0")});
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0.0004613967F, 608.7977F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(448.5529F, 68.98846F);
            this.xrLabel9.StylePriority.UseBackColor = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel9.WordWrap = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DeliveryDate]")});
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0.0004844667F, 847.5134F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(782.6047F, 45.72003F);
            this.xrLabel4.Text = "xrLabel4";
            this.xrLabel4.TextFormatString = "Delivery Date: {0:dd-MM-yyyy}";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Concat([Settings].[CompanyZipCode], \' \', [Settings].[CompanyCity]) ")});
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(1331.984F, 188.1414F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(509.0159F, 37.25328F);
            this.xrLabel1.StyleName = "KleineTekst";
            this.xrLabel1.Text = "labelBedrijfPostcodeWoonplaats";
            // 
            // labelDocumentToelichting
            // 
            this.labelDocumentToelichting.Dpi = 254F;
            this.labelDocumentToelichting.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[FinalReminderReportHeader]")});
            this.labelDocumentToelichting.LocationFloat = new DevExpress.Utils.PointFloat(0.0004844666F, 989.5801F);
            this.labelDocumentToelichting.Multiline = true;
            this.labelDocumentToelichting.Name = "labelDocumentToelichting";
            this.labelDocumentToelichting.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelDocumentToelichting.SizeF = new System.Drawing.SizeF(1840.999F, 58.41992F);
            // 
            // boxBedrijfsgegevens
            // 
            this.boxBedrijfsgegevens.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.labelKlantPostcodeWoonplaats,
            this.labelBedrijfContact,
            this.labelBedrijfAdres2,
            this.labelBedrijfAdres1,
            this.labelBedrijfsnaam1});
            this.boxBedrijfsgegevens.Dpi = 254F;
            this.boxBedrijfsgegevens.LocationFloat = new DevExpress.Utils.PointFloat(0F, 336.1266F);
            this.boxBedrijfsgegevens.Name = "boxBedrijfsgegevens";
            this.boxBedrijfsgegevens.SizeF = new System.Drawing.SizeF(782.6052F, 259.08F);
            // 
            // xrLabel3
            // 
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VatNumber]")});
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0.0004844667F, 194.1555F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(782.6044F, 49.37547F);
            this.xrLabel3.Text = "xrLabel3";
            // 
            // labelKlantPostcodeWoonplaats
            // 
            this.labelKlantPostcodeWoonplaats.Dpi = 254F;
            this.labelKlantPostcodeWoonplaats.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PostalCodeCity]")});
            this.labelKlantPostcodeWoonplaats.LocationFloat = new DevExpress.Utils.PointFloat(0F, 144.78F);
            this.labelKlantPostcodeWoonplaats.Name = "labelKlantPostcodeWoonplaats";
            this.labelKlantPostcodeWoonplaats.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelKlantPostcodeWoonplaats.SizeF = new System.Drawing.SizeF(782.6052F, 49.37546F);
            this.labelKlantPostcodeWoonplaats.Text = "labelKlantPostcodeWoonplaats";
            // 
            // labelBedrijfContact
            // 
            this.labelBedrijfContact.Dpi = 254F;
            this.labelBedrijfContact.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ContactName]")});
            this.labelBedrijfContact.LocationFloat = new DevExpress.Utils.PointFloat(0F, 45.72F);
            this.labelBedrijfContact.Name = "labelBedrijfContact";
            this.labelBedrijfContact.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfContact.SizeF = new System.Drawing.SizeF(782.6052F, 5.079998F);
            this.labelBedrijfContact.StylePriority.UseTextAlignment = false;
            this.labelBedrijfContact.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.labelBedrijfContact.TextFormatString = "t.n.v. {0}";
            // 
            // labelBedrijfAdres2
            // 
            this.labelBedrijfAdres2.AutoWidth = true;
            this.labelBedrijfAdres2.CanShrink = true;
            this.labelBedrijfAdres2.Dpi = 254F;
            this.labelBedrijfAdres2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Address2]")});
            this.labelBedrijfAdres2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 96.52003F);
            this.labelBedrijfAdres2.Name = "labelBedrijfAdres2";
            this.labelBedrijfAdres2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfAdres2.SizeF = new System.Drawing.SizeF(782.605F, 45.72001F);
            this.labelBedrijfAdres2.StylePriority.UseTextAlignment = false;
            this.labelBedrijfAdres2.Text = "labelBedrijfAdres2";
            this.labelBedrijfAdres2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfAdres1
            // 
            this.labelBedrijfAdres1.CanShrink = true;
            this.labelBedrijfAdres1.Dpi = 254F;
            this.labelBedrijfAdres1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Address1]")});
            this.labelBedrijfAdres1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.80003F);
            this.labelBedrijfAdres1.Name = "labelBedrijfAdres1";
            this.labelBedrijfAdres1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfAdres1.SizeF = new System.Drawing.SizeF(782.6052F, 45.71999F);
            this.labelBedrijfAdres1.StylePriority.UseTextAlignment = false;
            this.labelBedrijfAdres1.Text = "labelBedrijfAdres1";
            this.labelBedrijfAdres1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfsnaam1
            // 
            this.labelBedrijfsnaam1.CanShrink = true;
            this.labelBedrijfsnaam1.Dpi = 254F;
            this.labelBedrijfsnaam1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Name1]")});
            this.labelBedrijfsnaam1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.labelBedrijfsnaam1.Name = "labelBedrijfsnaam1";
            this.labelBedrijfsnaam1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfsnaam1.SizeF = new System.Drawing.SizeF(782.6052F, 45.72F);
            this.labelBedrijfsnaam1.StylePriority.UseTextAlignment = false;
            this.labelBedrijfsnaam1.Text = "labelBedrijfsnaam1";
            this.labelBedrijfsnaam1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelDocumentNummer
            // 
            this.labelDocumentNummer.CanShrink = true;
            this.labelDocumentNummer.Dpi = 254F;
            this.labelDocumentNummer.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceNumber]")});
            this.labelDocumentNummer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 893.2334F);
            this.labelDocumentNummer.Name = "labelDocumentNummer";
            this.labelDocumentNummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelDocumentNummer.SizeF = new System.Drawing.SizeF(782.605F, 45.71997F);
            this.labelDocumentNummer.StylePriority.UseTextAlignment = false;
            this.labelDocumentNummer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.labelDocumentNummer.TextFormatString = "Invoice Number: {0}";
            // 
            // labelDocumentDatum
            // 
            this.labelDocumentDatum.Dpi = 254F;
            this.labelDocumentDatum.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoiceDate]")});
            this.labelDocumentDatum.LocationFloat = new DevExpress.Utils.PointFloat(0F, 801.7934F);
            this.labelDocumentDatum.Name = "labelDocumentDatum";
            this.labelDocumentDatum.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelDocumentDatum.SizeF = new System.Drawing.SizeF(782.605F, 45.71997F);
            this.labelDocumentDatum.StylePriority.UseTextAlignment = false;
            this.labelDocumentDatum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.labelDocumentDatum.TextFormatString = "Date: {0:dd-MM-yyyy}";
            // 
            // labelDocumentNaam
            // 
            this.labelDocumentNaam.Dpi = 254F;
            this.labelDocumentNaam.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[FinalReminderReportTitle]")});
            this.labelDocumentNaam.Font = new DevExpress.Drawing.DXFont("Calibri", 16F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelDocumentNaam.LocationFloat = new DevExpress.Utils.PointFloat(0F, 698.3941F);
            this.labelDocumentNaam.Name = "labelDocumentNaam";
            this.labelDocumentNaam.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelDocumentNaam.SizeF = new System.Drawing.SizeF(782.6052F, 58.41998F);
            this.labelDocumentNaam.StylePriority.UseFont = false;
            this.labelDocumentNaam.StylePriority.UseTextAlignment = false;
            this.labelDocumentNaam.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelWebsiteTekst
            // 
            this.labelWebsiteTekst.Dpi = 254F;
            this.labelWebsiteTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelWebsiteTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 557.1066F);
            this.labelWebsiteTekst.Name = "labelWebsiteTekst";
            this.labelWebsiteTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelWebsiteTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.10004F);
            this.labelWebsiteTekst.StylePriority.UseTextAlignment = false;
            this.labelWebsiteTekst.Text = "Website:";
            this.labelWebsiteTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelEmailTekst
            // 
            this.labelEmailTekst.Dpi = 254F;
            this.labelEmailTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelEmailTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 519.0066F);
            this.labelEmailTekst.Name = "labelEmailTekst";
            this.labelEmailTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelEmailTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.09998F);
            this.labelEmailTekst.StylePriority.UseTextAlignment = false;
            this.labelEmailTekst.Text = "Mail:";
            this.labelEmailTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelTelefoonTekst
            // 
            this.labelTelefoonTekst.Dpi = 254F;
            this.labelTelefoonTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelTelefoonTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 480.9066F);
            this.labelTelefoonTekst.Name = "labelTelefoonTekst";
            this.labelTelefoonTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelTelefoonTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.10001F);
            this.labelTelefoonTekst.StylePriority.UseTextAlignment = false;
            this.labelTelefoonTekst.Text = "Phone:";
            this.labelTelefoonTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelIBANTekst
            // 
            this.labelIBANTekst.Dpi = 254F;
            this.labelIBANTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelIBANTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 415.0134F);
            this.labelIBANTekst.Name = "labelIBANTekst";
            this.labelIBANTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelIBANTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.10001F);
            this.labelIBANTekst.StylePriority.UseTextAlignment = false;
            this.labelIBANTekst.Text = "Number:";
            this.labelIBANTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelKvkNummerTekst
            // 
            this.labelKvkNummerTekst.Dpi = 254F;
            this.labelKvkNummerTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelKvkNummerTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 256.0516F);
            this.labelKvkNummerTekst.Name = "labelKvkNummerTekst";
            this.labelKvkNummerTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelKvkNummerTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.09998F);
            this.labelKvkNummerTekst.StylePriority.UseTextAlignment = false;
            this.labelKvkNummerTekst.Text = "CoC nbr:";
            this.labelKvkNummerTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelBTWNummerTekst
            // 
            this.labelBTWNummerTekst.Dpi = 254F;
            this.labelBTWNummerTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBTWNummerTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 294.1516F);
            this.labelBTWNummerTekst.Name = "labelBTWNummerTekst";
            this.labelBTWNummerTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBTWNummerTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.10004F);
            this.labelBTWNummerTekst.StylePriority.UseTextAlignment = false;
            this.labelBTWNummerTekst.Text = "VAT nbr:";
            this.labelBTWNummerTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelBankTekst
            // 
            this.labelBankTekst.Dpi = 254F;
            this.labelBankTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBankTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 376.9134F);
            this.labelBankTekst.Name = "labelBankTekst";
            this.labelBankTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBankTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.10001F);
            this.labelBankTekst.StylePriority.UseTextAlignment = false;
            this.labelBankTekst.Text = "Account:";
            this.labelBankTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labelAdresTekst
            // 
            this.labelAdresTekst.Dpi = 254F;
            this.labelAdresTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelAdresTekst.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 35.74143F);
            this.labelAdresTekst.Name = "labelAdresTekst";
            this.labelAdresTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelAdresTekst.SizeF = new System.Drawing.SizeF(128.9441F, 38.1F);
            this.labelAdresTekst.StylePriority.UseTextAlignment = false;
            this.labelAdresTekst.Text = "Address:";
            this.labelAdresTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lijn3
            // 
            this.lijn3.Dpi = 254F;
            this.lijn3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijn3.LocationFloat = new DevExpress.Utils.PointFloat(1156.315F, 595.2066F);
            this.lijn3.Name = "lijn3";
            this.lijn3.SizeF = new System.Drawing.SizeF(128.9441F, 35.74133F);
            this.lijn3.StyleName = "Lijn";
            // 
            // lijn1
            // 
            this.lijn1.Dpi = 254F;
            this.lijn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijn1.LocationFloat = new DevExpress.Utils.PointFloat(1156.316F, 0F);
            this.lijn1.Name = "lijn1";
            this.lijn1.SizeF = new System.Drawing.SizeF(128.9441F, 35.74141F);
            this.lijn1.StyleName = "Lijn";
            // 
            // labelWebsite
            // 
            this.labelWebsite.Dpi = 254F;
            this.labelWebsite.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyWebsite]")});
            this.labelWebsite.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelWebsite.LocationFloat = new DevExpress.Utils.PointFloat(1331.984F, 557.1066F);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelWebsite.SizeF = new System.Drawing.SizeF(509.0159F, 38.09998F);
            this.labelWebsite.StyleName = "KleineTekst";
            this.labelWebsite.StylePriority.UseTextAlignment = false;
            this.labelWebsite.Text = "labelWebsite";
            this.labelWebsite.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelEmail
            // 
            this.labelEmail.Dpi = 254F;
            this.labelEmail.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyEmail]")});
            this.labelEmail.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelEmail.LocationFloat = new DevExpress.Utils.PointFloat(1331.984F, 519.0066F);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelEmail.SizeF = new System.Drawing.SizeF(509.0159F, 38.10004F);
            this.labelEmail.StyleName = "KleineTekst";
            this.labelEmail.StylePriority.UseTextAlignment = false;
            this.labelEmail.Text = "labelEmail";
            this.labelEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelTelefoon
            // 
            this.labelTelefoon.Dpi = 254F;
            this.labelTelefoon.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyPhone]")});
            this.labelTelefoon.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelTelefoon.LocationFloat = new DevExpress.Utils.PointFloat(1331.983F, 480.9065F);
            this.labelTelefoon.Name = "labelTelefoon";
            this.labelTelefoon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelTelefoon.SizeF = new System.Drawing.SizeF(509.0168F, 38.09995F);
            this.labelTelefoon.StyleName = "KleineTekst";
            this.labelTelefoon.StylePriority.UseTextAlignment = false;
            this.labelTelefoon.Text = "labelTelefoon";
            this.labelTelefoon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelIBAN
            // 
            this.labelIBAN.Dpi = 254F;
            this.labelIBAN.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[AccountNumber]")});
            this.labelIBAN.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelIBAN.LocationFloat = new DevExpress.Utils.PointFloat(1331.983F, 415.0134F);
            this.labelIBAN.Name = "labelIBAN";
            this.labelIBAN.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelIBAN.SizeF = new System.Drawing.SizeF(509.0168F, 38.10001F);
            this.labelIBAN.StyleName = "KleineTekst";
            this.labelIBAN.StylePriority.UseTextAlignment = false;
            this.labelIBAN.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBank
            // 
            this.labelBank.Dpi = 254F;
            this.labelBank.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[AccountName]")});
            this.labelBank.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBank.LocationFloat = new DevExpress.Utils.PointFloat(1331.983F, 376.9134F);
            this.labelBank.Name = "labelBank";
            this.labelBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBank.SizeF = new System.Drawing.SizeF(509.0168F, 38.09995F);
            this.labelBank.StyleName = "KleineTekst";
            this.labelBank.StylePriority.UseTextAlignment = false;
            this.labelBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBTWNummer
            // 
            this.labelBTWNummer.Dpi = 254F;
            this.labelBTWNummer.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyVatNumber]")});
            this.labelBTWNummer.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBTWNummer.LocationFloat = new DevExpress.Utils.PointFloat(1331.983F, 294.1516F);
            this.labelBTWNummer.Name = "labelBTWNummer";
            this.labelBTWNummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBTWNummer.SizeF = new System.Drawing.SizeF(509.0173F, 38.10001F);
            this.labelBTWNummer.StyleName = "KleineTekst";
            this.labelBTWNummer.StylePriority.UseTextAlignment = false;
            this.labelBTWNummer.Text = "labelBTWNummer";
            this.labelBTWNummer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lijn4
            // 
            this.lijn4.Dpi = 254F;
            this.lijn4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijn4.LocationFloat = new DevExpress.Utils.PointFloat(1331.984F, 595.2065F);
            this.lijn4.Name = "lijn4";
            this.lijn4.SizeF = new System.Drawing.SizeF(509.0159F, 35.74146F);
            this.lijn4.StyleName = "Lijn";
            // 
            // labelKvkNummer
            // 
            this.labelKvkNummer.Dpi = 254F;
            this.labelKvkNummer.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyChamberOfCommerceNumber]")});
            this.labelKvkNummer.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelKvkNummer.LocationFloat = new DevExpress.Utils.PointFloat(1331.982F, 256.0515F);
            this.labelKvkNummer.Name = "labelKvkNummer";
            this.labelKvkNummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelKvkNummer.SizeF = new System.Drawing.SizeF(509.0178F, 38.09998F);
            this.labelKvkNummer.StyleName = "KleineTekst";
            this.labelKvkNummer.StylePriority.UseTextAlignment = false;
            this.labelKvkNummer.Text = "labelKvkNummer";
            this.labelKvkNummer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfsadres2Klein
            // 
            this.labelBedrijfsadres2Klein.CanShrink = true;
            this.labelBedrijfsadres2Klein.Dpi = 254F;
            this.labelBedrijfsadres2Klein.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyAddress2]")});
            this.labelBedrijfsadres2Klein.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBedrijfsadres2Klein.LocationFloat = new DevExpress.Utils.PointFloat(1331.984F, 150.0414F);
            this.labelBedrijfsadres2Klein.Name = "labelBedrijfsadres2Klein";
            this.labelBedrijfsadres2Klein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfsadres2Klein.SizeF = new System.Drawing.SizeF(509.0162F, 38.10001F);
            this.labelBedrijfsadres2Klein.StyleName = "KleineTekst";
            this.labelBedrijfsadres2Klein.StylePriority.UseTextAlignment = false;
            this.labelBedrijfsadres2Klein.Text = "labelBedrijfsadres2Klein";
            this.labelBedrijfsadres2Klein.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfsadres1Klein
            // 
            this.labelBedrijfsadres1Klein.Dpi = 254F;
            this.labelBedrijfsadres1Klein.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyAddress1]")});
            this.labelBedrijfsadres1Klein.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBedrijfsadres1Klein.LocationFloat = new DevExpress.Utils.PointFloat(1331.056F, 111.9414F);
            this.labelBedrijfsadres1Klein.Name = "labelBedrijfsadres1Klein";
            this.labelBedrijfsadres1Klein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfsadres1Klein.SizeF = new System.Drawing.SizeF(509.944F, 38.09999F);
            this.labelBedrijfsadres1Klein.StyleName = "KleineTekst";
            this.labelBedrijfsadres1Klein.StylePriority.UseTextAlignment = false;
            this.labelBedrijfsadres1Klein.Text = "labelBedrijfsadres1Klein";
            this.labelBedrijfsadres1Klein.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfsnaam2Klein
            // 
            this.labelBedrijfsnaam2Klein.CanShrink = true;
            this.labelBedrijfsnaam2Klein.Dpi = 254F;
            this.labelBedrijfsnaam2Klein.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyName2]")});
            this.labelBedrijfsnaam2Klein.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBedrijfsnaam2Klein.LocationFloat = new DevExpress.Utils.PointFloat(1331.056F, 73.84142F);
            this.labelBedrijfsnaam2Klein.Name = "labelBedrijfsnaam2Klein";
            this.labelBedrijfsnaam2Klein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfsnaam2Klein.SizeF = new System.Drawing.SizeF(509.944F, 38.1F);
            this.labelBedrijfsnaam2Klein.StyleName = "KleineTekst";
            this.labelBedrijfsnaam2Klein.StylePriority.UseTextAlignment = false;
            this.labelBedrijfsnaam2Klein.Text = "labelBedrijfsnaam2Klein";
            this.labelBedrijfsnaam2Klein.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labelBedrijfsnaam1Klein
            // 
            this.labelBedrijfsnaam1Klein.Dpi = 254F;
            this.labelBedrijfsnaam1Klein.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Settings].[CompanyName1]")});
            this.labelBedrijfsnaam1Klein.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labelBedrijfsnaam1Klein.LocationFloat = new DevExpress.Utils.PointFloat(1331.056F, 35.74144F);
            this.labelBedrijfsnaam1Klein.Name = "labelBedrijfsnaam1Klein";
            this.labelBedrijfsnaam1Klein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelBedrijfsnaam1Klein.SizeF = new System.Drawing.SizeF(509.944F, 38.1F);
            this.labelBedrijfsnaam1Klein.StyleName = "KleineTekst";
            this.labelBedrijfsnaam1Klein.StylePriority.UseFont = false;
            this.labelBedrijfsnaam1Klein.StylePriority.UseTextAlignment = false;
            this.labelBedrijfsnaam1Klein.Text = "labelBedrijfsnaam1Klein";
            this.labelBedrijfsnaam1Klein.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lijn2
            // 
            this.lijn2.Dpi = 254F;
            this.lijn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijn2.LocationFloat = new DevExpress.Utils.PointFloat(1331.982F, 0F);
            this.lijn2.Name = "lijn2";
            this.lijn2.SizeF = new System.Drawing.SizeF(509.0178F, 35.74141F);
            this.lijn2.StyleName = "Lijn";
            // 
            // afbeeldingLogo
            // 
            this.afbeeldingLogo.Dpi = 254F;
            this.afbeeldingLogo.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Settings].[CompanyLogo]")});
            this.afbeeldingLogo.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.TopLeft;
            this.afbeeldingLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.afbeeldingLogo.Name = "afbeeldingLogo";
            this.afbeeldingLogo.SizeF = new System.Drawing.SizeF(871.505F, 294.1516F);
            this.afbeeldingLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 64F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 98F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Paginavoet
            // 
            this.Paginavoet.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
            this.Paginavoet.Dpi = 254F;
            this.Paginavoet.HeightF = 24F;
            this.Paginavoet.Name = "Paginavoet";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ExtraInvoiceInfo]")});
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(1841F, 16.08671F);
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "xrLabel2";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // Factuurkop
            // 
            this.Factuurkop.Dpi = 254F;
            this.Factuurkop.HeightF = 0F;
            this.Factuurkop.Name = "Factuurkop";
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.BorderColor = System.Drawing.Color.Black;
            this.Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Title.BorderWidth = 1F;
            this.Title.Font = new DevExpress.Drawing.DXFont("Times New Roman", 20F, DevExpress.Drawing.DXFontStyle.Bold);
            this.Title.ForeColor = System.Drawing.Color.Maroon;
            this.Title.Name = "Title";
            // 
            // FieldCaption
            // 
            this.FieldCaption.BackColor = System.Drawing.Color.Transparent;
            this.FieldCaption.BorderColor = System.Drawing.Color.Black;
            this.FieldCaption.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.FieldCaption.BorderWidth = 1F;
            this.FieldCaption.Font = new DevExpress.Drawing.DXFont("Arial", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.FieldCaption.ForeColor = System.Drawing.Color.Maroon;
            this.FieldCaption.Name = "FieldCaption";
            // 
            // PageInfo
            // 
            this.PageInfo.BackColor = System.Drawing.Color.Transparent;
            this.PageInfo.BorderColor = System.Drawing.Color.Black;
            this.PageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageInfo.BorderWidth = 1F;
            this.PageInfo.Font = new DevExpress.Drawing.DXFont("Times New Roman", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.PageInfo.ForeColor = System.Drawing.Color.Black;
            this.PageInfo.Name = "PageInfo";
            // 
            // DataField
            // 
            this.DataField.BackColor = System.Drawing.Color.Transparent;
            this.DataField.BorderColor = System.Drawing.Color.Black;
            this.DataField.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DataField.BorderWidth = 1F;
            this.DataField.Font = new DevExpress.Drawing.DXFont("Times New Roman", 10F);
            this.DataField.ForeColor = System.Drawing.Color.Black;
            this.DataField.Name = "DataField";
            this.DataField.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            // 
            // KlantWoonplaatsHoofdletters
            // 
            this.KlantWoonplaatsHoofdletters.Expression = "Upper([InvoiceViewModel.CompanyCity])";
            this.KlantWoonplaatsHoofdletters.Name = "KlantWoonplaatsHoofdletters";
            // 
            // FactuurRegels
            // 
            this.FactuurRegels.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.FactuurRegel,
            this.FactuurRegelsKop,
            this.FactuurRegelsVoet});
            this.FactuurRegels.DataMember = "Rows";
            this.FactuurRegels.DataSource = this.collectionDataSource1;
            this.FactuurRegels.Dpi = 254F;
            this.FactuurRegels.Level = 0;
            this.FactuurRegels.Name = "FactuurRegels";
            // 
            // FactuurRegel
            // 
            this.FactuurRegel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.regelToelichting,
            this.regelBTW,
            this.regelSubtotaal,
            this.regelPrijsEenheid,
            this.regelAantal,
            this.regelProductService});
            this.FactuurRegel.Dpi = 254F;
            this.FactuurRegel.HeightF = 109F;
            this.FactuurRegel.Name = "FactuurRegel";
            // 
            // regelToelichting
            // 
            this.regelToelichting.CanShrink = true;
            this.regelToelichting.Dpi = 254F;
            this.regelToelichting.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ExtraInfo]")});
            this.regelToelichting.LocationFloat = new DevExpress.Utils.PointFloat(25.39993F, 47.83671F);
            this.regelToelichting.Multiline = true;
            this.regelToelichting.Name = "regelToelichting";
            this.regelToelichting.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelToelichting.SizeF = new System.Drawing.SizeF(1530.389F, 61.06587F);
            this.regelToelichting.Text = "regelToelichting";
            // 
            // regelBTW
            // 
            this.regelBTW.Dpi = 254F;
            this.regelBTW.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VatRateName]")});
            this.regelBTW.LocationFloat = new DevExpress.Utils.PointFloat(973.2414F, 0F);
            this.regelBTW.Name = "regelBTW";
            this.regelBTW.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelBTW.SizeF = new System.Drawing.SizeF(227.9883F, 47.83671F);
            this.regelBTW.StylePriority.UseTextAlignment = false;
            this.regelBTW.Text = "regelBTW";
            this.regelBTW.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // regelSubtotaal
            // 
            this.regelSubtotaal.Dpi = 254F;
            this.regelSubtotaal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PriceTotalExcludingVat]")});
            this.regelSubtotaal.LocationFloat = new DevExpress.Utils.PointFloat(1589.874F, 0F);
            this.regelSubtotaal.Name = "regelSubtotaal";
            this.regelSubtotaal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelSubtotaal.SizeF = new System.Drawing.SizeF(251.1252F, 47.83671F);
            this.regelSubtotaal.StylePriority.UseTextAlignment = false;
            this.regelSubtotaal.Text = "regelSubtotaal";
            this.regelSubtotaal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.regelSubtotaal.TextFormatString = "{0:c2}";
            // 
            // regelPrijsEenheid
            // 
            this.regelPrijsEenheid.Dpi = 254F;
            this.regelPrijsEenheid.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PriceExcludingVat]")});
            this.regelPrijsEenheid.LocationFloat = new DevExpress.Utils.PointFloat(759.9987F, 0F);
            this.regelPrijsEenheid.Name = "regelPrijsEenheid";
            this.regelPrijsEenheid.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelPrijsEenheid.SizeF = new System.Drawing.SizeF(213.2426F, 47.83671F);
            this.regelPrijsEenheid.StylePriority.UseTextAlignment = false;
            this.regelPrijsEenheid.Text = "regelPrijsEenheid";
            this.regelPrijsEenheid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.regelPrijsEenheid.TextFormatString = "{0:c2}";
            // 
            // regelAantal
            // 
            this.regelAantal.Dpi = 254F;
            this.regelAantal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Quantity]")});
            this.regelAantal.LocationFloat = new DevExpress.Utils.PointFloat(1301.789F, 0F);
            this.regelAantal.Name = "regelAantal";
            this.regelAantal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelAantal.SizeF = new System.Drawing.SizeF(254F, 47.83671F);
            this.regelAantal.StylePriority.UseTextAlignment = false;
            this.regelAantal.Text = "regelAantal";
            this.regelAantal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // regelProductService
            // 
            this.regelProductService.Dpi = 254F;
            this.regelProductService.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Name]")});
            this.regelProductService.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.regelProductService.Name = "regelProductService";
            this.regelProductService.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.regelProductService.SizeF = new System.Drawing.SizeF(730.25F, 47.83671F);
            this.regelProductService.StylePriority.UseTextAlignment = false;
            this.regelProductService.Text = "regelProductService";
            this.regelProductService.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // FactuurRegelsKop
            // 
            this.FactuurRegelsKop.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lijnBoven,
            this.kopSubtotaal,
            this.kopAantal,
            this.kopBTW,
            this.kopPrijsEenheid,
            this.kopProductenDiensten});
            this.FactuurRegelsKop.Dpi = 254F;
            this.FactuurRegelsKop.HeightF = 56F;
            this.FactuurRegelsKop.Name = "FactuurRegelsKop";
            // 
            // lijnBoven
            // 
            this.lijnBoven.Dpi = 254F;
            this.lijnBoven.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijnBoven.LocationFloat = new DevExpress.Utils.PointFloat(0F, 39.89921F);
            this.lijnBoven.Name = "lijnBoven";
            this.lijnBoven.SizeF = new System.Drawing.SizeF(1841F, 16.08672F);
            this.lijnBoven.StyleName = "Lijn";
            // 
            // kopSubtotaal
            // 
            this.kopSubtotaal.Dpi = 254F;
            this.kopSubtotaal.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.kopSubtotaal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.kopSubtotaal.LocationFloat = new DevExpress.Utils.PointFloat(1586.576F, 0F);
            this.kopSubtotaal.Name = "kopSubtotaal";
            this.kopSubtotaal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.kopSubtotaal.SizeF = new System.Drawing.SizeF(254.4232F, 39.89921F);
            this.kopSubtotaal.StyleName = "TekstKopGroen";
            this.kopSubtotaal.StylePriority.UseTextAlignment = false;
            this.kopSubtotaal.Text = "Subtotal";
            this.kopSubtotaal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // kopAantal
            // 
            this.kopAantal.Dpi = 254F;
            this.kopAantal.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.kopAantal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.kopAantal.LocationFloat = new DevExpress.Utils.PointFloat(1301.789F, 0F);
            this.kopAantal.Name = "kopAantal";
            this.kopAantal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.kopAantal.SizeF = new System.Drawing.SizeF(254F, 39.89921F);
            this.kopAantal.StyleName = "TekstKopGroen";
            this.kopAantal.StylePriority.UseTextAlignment = false;
            this.kopAantal.Text = "Quantity";
            this.kopAantal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // kopBTW
            // 
            this.kopBTW.Dpi = 254F;
            this.kopBTW.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.kopBTW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.kopBTW.LocationFloat = new DevExpress.Utils.PointFloat(1013.866F, 0F);
            this.kopBTW.Name = "kopBTW";
            this.kopBTW.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.kopBTW.SizeF = new System.Drawing.SizeF(187.3639F, 39.89921F);
            this.kopBTW.StyleName = "TekstKopGroen";
            this.kopBTW.StylePriority.UseTextAlignment = false;
            this.kopBTW.Text = "VAT-%";
            this.kopBTW.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // kopPrijsEenheid
            // 
            this.kopPrijsEenheid.Dpi = 254F;
            this.kopPrijsEenheid.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.kopPrijsEenheid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.kopPrijsEenheid.LocationFloat = new DevExpress.Utils.PointFloat(763.8897F, 0F);
            this.kopPrijsEenheid.Name = "kopPrijsEenheid";
            this.kopPrijsEenheid.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.kopPrijsEenheid.SizeF = new System.Drawing.SizeF(209.3517F, 39.89921F);
            this.kopPrijsEenheid.StyleName = "TekstKopGroen";
            this.kopPrijsEenheid.StylePriority.UseTextAlignment = false;
            this.kopPrijsEenheid.Text = "Price/Unit";
            this.kopPrijsEenheid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // kopProductenDiensten
            // 
            this.kopProductenDiensten.Dpi = 254F;
            this.kopProductenDiensten.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.kopProductenDiensten.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(84)))));
            this.kopProductenDiensten.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.kopProductenDiensten.Name = "kopProductenDiensten";
            this.kopProductenDiensten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.kopProductenDiensten.SizeF = new System.Drawing.SizeF(254F, 39.89921F);
            this.kopProductenDiensten.StyleName = "TekstKopGroen";
            this.kopProductenDiensten.StylePriority.UseTextAlignment = false;
            this.kopProductenDiensten.Text = "Product/Service";
            this.kopProductenDiensten.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // FactuurRegelsVoet
            // 
            this.FactuurRegelsVoet.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.totaalIncl,
            this.totaalEx,
            this.lijnOnder});
            this.FactuurRegelsVoet.Dpi = 254F;
            this.FactuurRegelsVoet.HeightF = 71.12003F;
            this.FactuurRegelsVoet.Name = "FactuurRegelsVoet";
            // 
            // totaalIncl
            // 
            this.totaalIncl.Dpi = 254F;
            this.totaalIncl.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Sum([PriceTotalExcludingVat])\n")});
            this.totaalIncl.LocationFloat = new DevExpress.Utils.PointFloat(1589.874F, 25.39989F);
            this.totaalIncl.Name = "totaalIncl";
            this.totaalIncl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.totaalIncl.SizeF = new System.Drawing.SizeF(251.1254F, 45.71999F);
            this.totaalIncl.StylePriority.UseTextAlignment = false;
            this.totaalIncl.Text = "totaalIncl";
            this.totaalIncl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totaalIncl.TextFormatString = "{0:c2}";
            // 
            // totaalEx
            // 
            this.totaalEx.Dpi = 254F;
            this.totaalEx.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F);
            this.totaalEx.ForeColor = System.Drawing.Color.Black;
            this.totaalEx.LocationFloat = new DevExpress.Utils.PointFloat(1301.789F, 25.40002F);
            this.totaalEx.Name = "totaalEx";
            this.totaalEx.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.totaalEx.SizeF = new System.Drawing.SizeF(254F, 45.72F);
            this.totaalEx.StylePriority.UseFont = false;
            this.totaalEx.StylePriority.UseForeColor = false;
            this.totaalEx.StylePriority.UseTextAlignment = false;
            this.totaalEx.Text = "Total ex. VAT";
            this.totaalEx.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lijnOnder
            // 
            this.lijnOnder.Dpi = 254F;
            this.lijnOnder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lijnOnder.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lijnOnder.Name = "lijnOnder";
            this.lijnOnder.SizeF = new System.Drawing.SizeF(1841F, 16.08671F);
            this.lijnOnder.StyleName = "Lijn";
            // 
            // BtwRegels
            // 
            this.BtwRegels.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.BtwRegel,
            this.BtwRegelsVoet});
            this.BtwRegels.DataMember = "VatTotals";
            this.BtwRegels.DataSource = this.collectionDataSource1;
            this.BtwRegels.Dpi = 254F;
            this.BtwRegels.Level = 1;
            this.BtwRegels.Name = "BtwRegels";
            // 
            // BtwRegel
            // 
            this.BtwRegel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.btwRegelBedrag,
            this.btwRegelNaam});
            this.BtwRegel.Dpi = 254F;
            this.BtwRegel.HeightF = 47.99998F;
            this.BtwRegel.Name = "BtwRegel";
            // 
            // btwRegelBedrag
            // 
            this.btwRegelBedrag.Dpi = 254F;
            this.btwRegelBedrag.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VatTotal]")});
            this.btwRegelBedrag.LocationFloat = new DevExpress.Utils.PointFloat(1589.874F, 0F);
            this.btwRegelBedrag.Name = "btwRegelBedrag";
            this.btwRegelBedrag.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.btwRegelBedrag.SizeF = new System.Drawing.SizeF(251.1252F, 47.83664F);
            this.btwRegelBedrag.StylePriority.UseTextAlignment = false;
            this.btwRegelBedrag.Text = "btwRegelBedrag";
            this.btwRegelBedrag.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.btwRegelBedrag.TextFormatString = "{0:c2}";
            // 
            // btwRegelNaam
            // 
            this.btwRegelNaam.Dpi = 254F;
            this.btwRegelNaam.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VatName]")});
            this.btwRegelNaam.LocationFloat = new DevExpress.Utils.PointFloat(1301.789F, 0F);
            this.btwRegelNaam.Name = "btwRegelNaam";
            this.btwRegelNaam.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.btwRegelNaam.SizeF = new System.Drawing.SizeF(254F, 47.83664F);
            this.btwRegelNaam.StylePriority.UseTextAlignment = false;
            this.btwRegelNaam.Text = "btwRegelNaam";
            this.btwRegelNaam.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BtwRegelsVoet
            // 
            this.BtwRegelsVoet.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.boxReedsBetaald,
            this.ExtraInfoTekst,
            this.totaal,
            this.lijnTotaalOnder,
            this.lijnTotaalBoven,
            this.totaalTekst});
            this.BtwRegelsVoet.Dpi = 254F;
            this.BtwRegelsVoet.HeightF = 166.1295F;
            this.BtwRegelsVoet.Name = "BtwRegelsVoet";
            // 
            // boxReedsBetaald
            // 
            this.boxReedsBetaald.CanShrink = true;
            this.boxReedsBetaald.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel8,
            this.xrLabel7,
            this.xrLabel6,
            this.xrLabel5});
            this.boxReedsBetaald.Dpi = 254F;
            this.boxReedsBetaald.LocationFloat = new DevExpress.Utils.PointFloat(0F, 88.90026F);
            this.boxReedsBetaald.Name = "boxReedsBetaald";
            this.boxReedsBetaald.SizeF = new System.Drawing.SizeF(1841F, 77.22929F);
            // 
            // xrLabel8
            // 
            this.xrLabel8.CanShrink = true;
            this.xrLabel8.Dpi = 254F;
            this.xrLabel8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([InvoiceViewModel].[InvoiceAmountPaid] > 0,[InvoiceViewModel].[PricePaymentTotal]" +
                    ",null)")});
            this.xrLabel8.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(1586.575F, 38.10006F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(254F, 38.1F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "xrLabel6";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel8.TextFormatString = "{0:c2}";
            // 
            // xrLabel7
            // 
            this.xrLabel7.CanShrink = true;
            this.xrLabel7.Dpi = 254F;
            this.xrLabel7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([InvoiceViewModel].[InvoiceAmountPaid] != 0,[InvoiceViewModel].[InvoiceAmountPai" +
                    "d], null)")});
            this.xrLabel7.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(1301.788F, 38.10006F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(254F, 38.1F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "xrLabel5";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel7.TextFormatString = "Amount Due";
            // 
            // xrLabel6
            // 
            this.xrLabel6.CanShrink = true;
            this.xrLabel6.Dpi = 254F;
            this.xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([InvoiceViewModel].[InvoiceAmountPaid] != 0,[InvoiceViewModel].[InvoiceAmountPai" +
                    "d], null)")});
            this.xrLabel6.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(1586.575F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(254F, 38.1F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "xrLabel6";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel6.TextFormatString = "{0:c2}";
            // 
            // xrLabel5
            // 
            this.xrLabel5.CanShrink = true;
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([InvoiceViewModel].[InvoiceAmountPaid] != 0,[InvoiceViewModel].[InvoiceAmountPai" +
                    "d], null)")});
            this.xrLabel5.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(1301.789F, 0F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(254F, 38.1F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "xrLabel5";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel5.TextFormatString = "Amount Paid";
            // 
            // ExtraInfoTekst
            // 
            this.ExtraInfoTekst.Dpi = 254F;
            this.ExtraInfoTekst.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ExtraInvoiceInfo]")});
            this.ExtraInfoTekst.LocationFloat = new DevExpress.Utils.PointFloat(0.0004844666F, 25.4001F);
            this.ExtraInfoTekst.Name = "ExtraInfoTekst";
            this.ExtraInfoTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ExtraInfoTekst.SizeF = new System.Drawing.SizeF(1235.604F, 38.1F);
            this.ExtraInfoTekst.Text = "ExtraInfoTekst";
            // 
            // totaal
            // 
            this.totaal.Dpi = 254F;
            this.totaal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PriceTotalIncludingVat]")});
            this.totaal.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.totaal.LocationFloat = new DevExpress.Utils.PointFloat(1586.576F, 25.4001F);
            this.totaal.Name = "totaal";
            this.totaal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.totaal.SizeF = new System.Drawing.SizeF(251.1254F, 38.1F);
            this.totaal.StylePriority.UseFont = false;
            this.totaal.StylePriority.UseTextAlignment = false;
            this.totaal.Text = "totaal";
            this.totaal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totaal.TextFormatString = "{0:c2}";
            // 
            // lijnTotaalOnder
            // 
            this.lijnTotaalOnder.Dpi = 254F;
            this.lijnTotaalOnder.ForeColor = System.Drawing.Color.Black;
            this.lijnTotaalOnder.LocationFloat = new DevExpress.Utils.PointFloat(1589.875F, 63.50016F);
            this.lijnTotaalOnder.Name = "lijnTotaalOnder";
            this.lijnTotaalOnder.SizeF = new System.Drawing.SizeF(251.1254F, 25.40002F);
            this.lijnTotaalOnder.StylePriority.UseForeColor = false;
            // 
            // lijnTotaalBoven
            // 
            this.lijnTotaalBoven.Dpi = 254F;
            this.lijnTotaalBoven.ForeColor = System.Drawing.Color.Black;
            this.lijnTotaalBoven.LocationFloat = new DevExpress.Utils.PointFloat(1589.875F, 0F);
            this.lijnTotaalBoven.Name = "lijnTotaalBoven";
            this.lijnTotaalBoven.SizeF = new System.Drawing.SizeF(251.1252F, 25.40002F);
            this.lijnTotaalBoven.StylePriority.UseForeColor = false;
            // 
            // totaalTekst
            // 
            this.totaalTekst.Dpi = 254F;
            this.totaalTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))));
            this.totaalTekst.LocationFloat = new DevExpress.Utils.PointFloat(1307.043F, 25.4001F);
            this.totaalTekst.Name = "totaalTekst";
            this.totaalTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.totaalTekst.SizeF = new System.Drawing.SizeF(248.7473F, 38.1F);
            this.totaalTekst.StylePriority.UseFont = false;
            this.totaalTekst.StylePriority.UseTextAlignment = false;
            this.totaalTekst.Text = "TOTAL EUR";
            this.totaalTekst.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // Factuurvoet
            // 
            this.Factuurvoet.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.voettekst});
            this.Factuurvoet.Dpi = 254F;
            this.Factuurvoet.HeightF = 46F;
            this.Factuurvoet.Name = "Factuurvoet";
            // 
            // voettekst
            // 
            this.voettekst.Dpi = 254F;
            this.voettekst.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[FinalReminderReportFooter]")});
            this.voettekst.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.voettekst.Multiline = true;
            this.voettekst.Name = "voettekst";
            this.voettekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.voettekst.SizeF = new System.Drawing.SizeF(1841F, 45.72F);
            // 
            // TekstKop
            // 
            this.TekstKop.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.TekstKop.ForeColor = System.Drawing.Color.White;
            this.TekstKop.Name = "TekstKop";
            this.TekstKop.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // Lijn
            // 
            this.Lijn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(84)))));
            this.Lijn.Name = "Lijn";
            this.Lijn.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // KlantPostcodeWoonplaats
            // 
            this.KlantPostcodeWoonplaats.Expression = "Upper([InvoiceViewModel.CompanyZipCode]) + \' \' + Upper([InvoiceViewModel.CompanyCi" +
                "ty])";
            this.KlantPostcodeWoonplaats.Name = "KlantPostcodeWoonplaats";
            // 
            // BedrijfPostcodeWoonplaats
            // 
            this.BedrijfPostcodeWoonplaats.DisplayName = "BedrijfPostcodeWoonplaats";
            this.BedrijfPostcodeWoonplaats.Expression = "Upper([CompanyViewModel.ZipCode]) + \' \' + Upper([CompanyViewModel.City])";
            this.BedrijfPostcodeWoonplaats.Name = "BedrijfPostcodeWoonplaats";
            // 
            // KleineTekst
            // 
            this.KleineTekst.Font = new DevExpress.Drawing.DXFont("Calibri", 8F, ((DevExpress.Drawing.DXFontStyle)(((DevExpress.Drawing.DXFontStyle)(DevExpress.Drawing.DXFontStyle.Regular)))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.KleineTekst.Name = "KleineTekst";
            this.KleineTekst.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // LijnGroen
            // 
            this.LijnGroen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(84)))));
            this.LijnGroen.Name = "LijnGroen";
            this.LijnGroen.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // TekstKopGroen
            // 
            this.TekstKopGroen.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, ((DevExpress.Drawing.DXFontStyle)((DevExpress.Drawing.DXFontStyle.Regular | DevExpress.Drawing.DXFontStyle.Bold))), DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.TekstKopGroen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(84)))));
            this.TekstKopGroen.Name = "TekstKopGroen";
            this.TekstKopGroen.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // DefaultEn
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Details,
            this.TopMargin,
            this.BottomMargin,
            this.Paginavoet,
            this.Factuurkop,
            this.FactuurRegels,
            this.BtwRegels,
            this.Factuurvoet});
            this.CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] {
            this.KlantWoonplaatsHoofdletters,
            this.KlantPostcodeWoonplaats,
            this.BedrijfPostcodeWoonplaats});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.collectionDataSource1});
            this.DataSource = this.collectionDataSource1;
            this.Dpi = 254F;
            this.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F);
            this.Margins = new DevExpress.Drawing.DXMargins(132F, 127F, 64F, 98F);
            this.PageHeight = 2970;
            this.PageWidth = 2100;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.TekstKop,
            this.Title,
            this.FieldCaption,
            this.PageInfo,
            this.DataField,
            this.Lijn,
            this.KleineTekst,
            this.LijnGroen,
            this.TekstKopGroen});
            this.Version = "24.1";
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
}
