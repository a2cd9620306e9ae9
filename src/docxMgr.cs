/*
 * Builds .docx files in the system temp folder with the Novacode DocX library and returns their
 * paths. generateDocx writes a plain document from a title and a list of paragraphs. The Facture
 * and Devis builders turn each object's ':'- and '|'-delimited strings into DocX tables, with
 * logos from logoMgr, table design and colours from settingMgr, and company details from
 * configMgr. After the DocX save, and unless isApercu is set, those two builders reopen the file
 * through Word COM interop. That pass sets pagination rules, draws the logos, deletes blank
 * paragraphs, saves and can print. Last of all, any of the three builders can launch WINWORD.EXE
 * on the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;

using Novacode;

using System.Diagnostics;

using System.Reflection;
using System.Runtime.InteropServices;

namespace ValvoTo
{
    /// <summary>
    /// Stateless static class. Each call creates its own DocX document, formats, streams and Word
    /// instance, so calls share nothing except the files they write and the settings read from the
    /// manager classes.
    /// </summary>
    public static class docxMgr
    {
        /// <summary>
        /// Generate a DOCX document, save it, open it in MS-Word app and return the file path to the caller
        /// </summary>
        public static String generateDocx(String title, List<String> parag, Boolean showWindow, Boolean openDocument, Boolean printHeaderFooter)
        {
            // create new document
            String filepath = System.IO.Path.GetTempPath() + "ValvoTo\\data\\temp\\document_" + DateTime.Now.ToString("yyyyMMdd.HHmmss.fff") + ".docx";
            // The path above joins the temp folder, a fixed ValvoTo\data\temp subfolder and a
            // timestamp down to the millisecond, so two calls in the same millisecond get the same
            // name. Nothing here creates the subfolder before DocX writes into it.
            String document_title = title;
                        
            // Only two run formats are used: the title format for the single heading paragraph and
            // the normal Courier New 10 format for every body paragraph.
            Formatting doc_style_title = new Formatting();
            doc_style_title.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_title.Size = 18D;
            doc_style_title.Position = 12;

            Formatting doc_style_normal = new Formatting();
            doc_style_normal.FontFamily = new System.Drawing.FontFamily("Courier New");
            doc_style_normal.Size = 10D;

            // document
            var doc_new = DocX.Create(filepath, DocumentTypes.Document);

            // Margins are set on the DocX document before any content is added. The bottom margin
            // is four times the other three.
            doc_new.MarginTop = 25f;
            doc_new.MarginRight = 25f;
            doc_new.MarginBottom = 100f;
            doc_new.MarginLeft = 25f;
            // The header logo is written into a memory stream in its own RawFormat and then
            // rewound. Save leaves the position at the end, and AddImage needs to read the image
            // from the start.
            MemoryStream memory_img = new MemoryStream();
            System.Drawing.Image all_img = logoMgr.getLogoHeader();
            all_img.Save(memory_img, all_img.RawFormat);
            memory_img.Seek(0, System.IO.SeekOrigin.Begin);

            // AddHeaders creates the header parts. Only Headers.odd is filled here, so only that
            // header receives the logo paragraph or the placeholder text.
            doc_new.AddHeaders();
            
            Header header = doc_new.Headers.odd;
            Paragraph p1 = header.InsertParagraph();
            p1.Direction = Direction.LeftToRight;
            p1.Alignment = Alignment.left;
            // The image is added to the package and turned into a Picture whatever
            // printHeaderFooter is. Only appending it to the paragraph depends on the flag.
            Novacode.Image img_header = doc_new.AddImage(memory_img);
            Picture pic_header = img_header.CreatePicture();
            if (printHeaderFooter)
            {
                p1.AppendPicture(pic_header);
            }
            else
            {
                // Without the logo, the header paragraph still gets two line breaks followed by a
                // run of spaces, so it is not left empty.
                p1.InsertText("\r\n\r\n                        ");
            }
            

            // The footer logo is prepared the same way as the header logo: read from
            // logoMgr.getLogoFooter, serialized in RawFormat and rewound to position 0 before
            // AddImage reads it.
            MemoryStream memory_img_footer = new MemoryStream();
            System.Drawing.Image footer_img = logoMgr.getLogoFooter();
            footer_img.Save(memory_img_footer, footer_img.RawFormat);
            memory_img_footer.Seek(0, System.IO.SeekOrigin.Begin);
            
            doc_new.AddFooters();
            Footer header_footer = doc_new.Footers.odd;
            Paragraph pheader_footer = header_footer.InsertParagraph();
            pheader_footer.Direction = Direction.LeftToRight;
            // The footer paragraph is centered, while the header paragraph is left-aligned.
            pheader_footer.Alignment = Alignment.center;
            Novacode.Image img_footer = doc_new.AddImage(memory_img_footer);
            Picture pic_footer = img_footer.CreatePicture();
            if (printHeaderFooter)
            {
                pheader_footer.AppendPicture(pic_footer);
            }
            else
            {
                pheader_footer.InsertText("\r\n\r\n                        ");
            }

            // The title is the first paragraph of the body. Headers and footers are separate parts
            // of the package, so filling them earlier does not place anything before it.
            doc_new.InsertParagraph(document_title, false, doc_style_title);

            // Each string in parag becomes one paragraph in the normal format, in list order. An
            // empty list leaves only the title, and a null list throws on Count.
            for (int i = 0; i < parag.Count; i++)
            {
                doc_new.InsertParagraph(parag.ElementAt(i), false, doc_style_normal);
            }

            // Save writes the file to filepath. It runs before the launch below, so Word opens the
            // finished document.
            doc_new.Save();

            // Word is launched only when both showWindow and openDocument are true; otherwise the
            // file just stays on disk. The path is wrapped in quotes so that a temp path
            // containing spaces reaches WINWORD.EXE as a single argument.
            if (showWindow)
            {
                if (openDocument)
                {
                    Process.Start("WINWORD.EXE", "\"" + filepath + "\"");
                }
            }

            // The returned string is the same path used to create and save the file, so the caller
            // can reopen or delete it.
            return filepath;
        }

        /// <summary>
        /// Generate a Docx document for the given invoice object 
        /// </summary>
        public static String generateDocxForFacture(Facture facture, Boolean openFacture, Boolean printHeaderFooter)
        {
            // Short overload: it passes printFacture false and isApercu false, so callers of this
            // form always go through the Word post-processing pass, without printing.
            return generateDocxForFacture(facture, openFacture, printHeaderFooter, false, false);
        }
        /// <summary>
        /// Works in three phases. First it assembles the DocX body and saves it. Unless isApercu is
        /// set, a Word interop pass then paginates, adds the logos, deletes blank paragraphs, saves
        /// and optionally prints. Finally it can launch Word on the file.
        /// </summary>
        public static String generateDocxForFacture(Facture facture, Boolean openFacture, Boolean printHeaderFooter, Boolean printFacture, Boolean isApercu)
        {
            // create new document
            String filepath = System.IO.Path.GetTempPath() + "ValvoTo\\data\\temp\\facture_" + facture.numeroFacture + "_" + facture.dateFacturation + "_" + DateTime.Now.ToString("yyyyMMdd.HHmmss.fff") + ".docx";
            // The path above embeds numeroFacture and dateFacturation through their string forms,
            // so neither may contain path separators or characters that are invalid in a file
            // name. The timestamp keeps repeated renders of the same invoice apart.
            String document_title = "FACTURE";
            
            // Six run formats are built. The info format (Courier New 8) is for poste descriptions
            // and the title format for the heading. The normal format is for spacer paragraphs and
            // the bold format (Arial Black 11) for section headings and poste titles. The custom
            // format (Arial 9) is for the closing texts, and custom2 (underlined Arial Black 9)
            // for the poste total lines.
            Formatting doc_style_info = new Formatting();
            doc_style_info.FontFamily = new System.Drawing.FontFamily("Courier New");
            doc_style_info.Size = 8D;

            Formatting doc_style_title = new Formatting();
            doc_style_title.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_title.Size = 18D;
            doc_style_title.Position = 12;

            Formatting doc_style_normal = new Formatting();
            doc_style_normal.FontFamily = new System.Drawing.FontFamily("Courier New");
            doc_style_normal.Size = 10D;

            Formatting doc_style_bold = new Formatting();
            doc_style_bold.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_bold.Size = 11D;

            // custom
            Formatting doc_style_bold_custom = new Formatting();
            doc_style_bold_custom.FontFamily = new System.Drawing.FontFamily("Arial");
            doc_style_bold_custom.Size = 9D;

            Formatting doc_style_bold_custom2 = new Formatting();
            doc_style_bold_custom2.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_bold_custom2.Size = 9D;
            doc_style_bold_custom2.UnderlineStyle = UnderlineStyle.singleLine;
            
            // document
            var doc_new = DocX.Create(filepath, DocumentTypes.Document);

            // Same margins as generateDocx: 25 on top, right and left, and 100 at the bottom.
            doc_new.MarginTop = 25f;
            doc_new.MarginRight = 25f;
            doc_new.MarginBottom = 100f;
            doc_new.MarginLeft = 25f;
            // The logos are loaded and streamed here, but in this method they reach the document
            // only in the Word pass, which serializes them again into fresh streams.
            MemoryStream memory_img = new MemoryStream();
            System.Drawing.Image header_img = logoMgr.getLogoHeader();
            header_img.Save(memory_img, header_img.RawFormat);
            memory_img.Seek(0, System.IO.SeekOrigin.Begin);

            MemoryStream memory_img_footer = new MemoryStream();
            System.Drawing.Image footer_img = logoMgr.getLogoFooter();
            footer_img.Save(memory_img_footer, footer_img.RawFormat);
            memory_img_footer.Seek(0, System.IO.SeekOrigin.Begin);

            // Body order: title, address table, Détails heading with the general-info table,
            // optional coordinates table, optional client reference, one block per poste, the
            // Totaux table and then the closing texts.
            doc_new.InsertParagraph(document_title, false, doc_style_title);

            // first table:
            // - address to the left
            // - client info to the right
            Novacode.Table t_address = doc_new.AddTable(1, 2);
            
            // The left cell gets the site address only when PrintAdrChantier is set. Otherwise it
            // keeps the empty paragraph that AddTable created.
            if (facture.PrintAdrChantier)
            {
                t_address.Rows[0].Cells[0].Paragraphs.First().Append("Adresse chantier:\n" + facture.getAdresseChantier());
            }
            // A null from getInfoClient is never passed to Append; the right cell gets an empty
            // string instead.
            if (facture.getInfoClient() != null)
            {
                t_address.Rows[0].Cells[1].Paragraphs.First().Append(facture.getInfoClient());
            }
            else
            {
                t_address.Rows[0].Cells[1].Paragraphs.First().Append("");
            }
            // AutoFit.Window stretches the address table across the page width, instead of sizing
            // it to its text.
            t_address.AutoFit = AutoFit.Window;

            // Border style none in white, applied to all six border kinds, makes the address table
            // borderless. The same b_address is reused later for the outer and inner borders of
            // the totals table.
            Border b_address = new Border(BorderStyle.Tcbs_none, BorderSize.one, 1, Color.White);
            t_address.SetBorder(TableBorderType.Bottom, b_address);
            t_address.SetBorder(TableBorderType.Top, b_address);
            t_address.SetBorder(TableBorderType.Left, b_address);
            t_address.SetBorder(TableBorderType.Right, b_address);
            t_address.SetBorder(TableBorderType.InsideH, b_address);
            t_address.SetBorder(TableBorderType.InsideV, b_address);
            
            // AddTable only builds a detached table; InsertTable appends it at the end of the
            // body. The order of the InsertTable and InsertParagraph calls is therefore the order
            // of the document.
            doc_new.InsertTable(t_address);
            doc_new.InsertParagraph("", false, doc_style_normal);
            doc_new.InsertParagraph("Détails", false, doc_style_bold);

            // The table size comes from the Facture's own counts and must cover the header string.
            // It needs at least as many rows as there are '|' characters, and in each row as many
            // columns as its segment has ':' characters; otherwise Rows[z].Cells[z2] indexes past
            // the table.
            Novacode.Table t_general_info = doc_new.AddTable(facture.getCountHeaderLines(), facture.getCountHeaderColumns());
            t_general_info.Design = settingMgr.getTableDesign();

            // The string is a list of '|'-terminated rows whose cells are ':'-terminated. For
            // "No:12:|Ref:A:|" h_count is 2, and the first segment "No:12:" has two colons, so
            // "No" goes in cell 0 and "12" in cell 1. Text after the last '|', or after the last
            // ':' of a segment, is never written.
            String h = facture.getGeneralFactureInfoHeader();
            String header_separator10 = "|";
            // Removing every '|' shortens the string by one character per occurrence, and dividing
            // by the separator length (1) turns that difference into the count.
            Int32 h_count = (h.Length - h.Replace(header_separator10, "").Length) / header_separator10.Length;
            for (Int32 z=0; z < h_count; z++)
            {
                String header_separator11 = ":";
                // header_split is computed once when the inner loop starts, from segment z alone,
                // so z2 runs over that row's ':' count. The string is split again on each access,
                // but every split yields the same pieces.
                for (Int32 header_split = (h.Split(new char[] { '|' })[z].Length - h.Split(new char[] { '|' })[z].Replace(header_separator11, "").Length) / header_separator11.Length, z2 = 0; z2 < header_split; z2++)
                {
                    t_general_info.Rows[z].Cells[z2].Paragraphs.First().Append(h.Split(new char[] { '|' })[z].Split(new char[] { ':' })[z2]);
                }
            }

            // AutoFit.Contents sizes the columns to their text, unlike the page-width fit of the
            // address table.
            t_general_info.AutoFit = AutoFit.Contents;
            doc_new.InsertTable(t_general_info);
            
            // The coordinates block appears only when PrintCoordonnees is set. It is a 3 by 2
            // table whose cell (0,1) stays empty, and all five texts come from configMgr.
            if (facture.PrintCoordonnees)
            {
                // table coordonnees

                doc_new.InsertParagraph("Nos Coordonnées", false, doc_style_bold);

                Novacode.Table t_our_coordinate = doc_new.AddTable(3, 2);
                t_our_coordinate.Rows[0].Cells[0].Paragraphs.First().Append(configMgr.getNomPrenom());
                t_our_coordinate.Rows[1].Cells[0].Paragraphs.First().Append(configMgr.getFactureInfoSociete());
                t_our_coordinate.Rows[1].Cells[1].Paragraphs.First().Append(configMgr.getBankInfo());
                t_our_coordinate.Rows[2].Cells[0].Paragraphs.First().Append(configMgr.getFactureInfoCoordonneesContact());
                t_our_coordinate.Rows[2].Cells[1].Paragraphs.First().Append(configMgr.getFactureInfoCoordonneesAdresse());
                t_our_coordinate.AutoFit = AutoFit.Window;
                t_our_coordinate.Design = settingMgr.getTableDesign();

                doc_new.InsertTable(t_our_coordinate);
            }

            // The reference block is skipped only when getRefClientFromDevis returns exactly the
            // empty string. When shown, it is a 1 by 2 table preceded by a spacer paragraph.
            if (facture.getRefClientFromDevis() != "")
            {
                // display client ref if set, from devis
                doc_new.InsertParagraph("", false, doc_style_normal);
                Novacode.Table t_ref_client = doc_new.AddTable(1, 2);
                t_ref_client.Design = settingMgr.getTableDesign();
                t_ref_client.Rows[0].Cells[0].Paragraphs.First().Append("Référence Client");
                t_ref_client.Rows[0].Cells[1].Paragraphs.First().Append(facture.getRefClientFromDevis());
                t_ref_client.AutoFit = AutoFit.Contents;
                doc_new.InsertTable(t_ref_client);
            }

            // Spacer before the postes. Like every empty paragraph here, it survives only in
            // preview mode, because the Word pass deletes blank paragraphs.
            doc_new.InsertParagraph("", false, doc_style_normal);
            
            // Each poste produces, in order, its libellé as a bold heading, an optional
            // prestations table, a right-aligned total line, an optional description and a spacer.
            List<Poste> listPostes = facture.getListPostes();
            
            for (int i = 0; i < listPostes.Count; i++)
            {
                doc_new.InsertParagraph(listPostes[i].getLibelle(), false, doc_style_bold);

                // The three show flags go unchanged to getColumnCountForFacture,
                // getHeaderForFacture and every Prestation.ToString call. That way the column
                // count, the header and the row strings agree on which columns exist.
                bool isWithReduction = listPostes[i].showReduction(); 
                bool isWithLibelle = listPostes[i].showLibelle();
                bool isWithPrice = listPostes[i].showPrix();
                
                // The table has one header row plus countLines. With the libellé hidden,
                // countLines becomes 0 and AddTable(1, n) gives RowCount 1, so the RowCount > 1
                // check below keeps that table out of the document.
                Int32 countLines = listPostes[i].getCountLinePrestationAndDescription();
                
                if (!isWithLibelle)
                {
                    countLines = 0;
                }

                // getCountLinePrestationAndDescription must be at least the number of rows filled
                // below. That is one per visible prestation, plus one more for each prestation
                // with both Marque and Description set; otherwise Rows[l] indexes past the table.
                Novacode.Table tPosteOption = doc_new.AddTable(countLines+1, Prestation.getColumnCountForFacture(isWithReduction, isWithLibelle, isWithPrice));
                tPosteOption.Design = settingMgr.getTableDesign();

                // Header fields are ':'-terminated like the general info, so "Libellé:Qté:Prix:"
                // fills cells 0 to 2. The first cell gets width 500 and left alignment, the others
                // are centered, and the header row is kept from breaking across pages.
                String header = Prestation.getHeaderForFacture(isWithReduction, isWithLibelle, isWithPrice);
                String header_separator = ":";
                // headerCount is the number of ':' characters. The header is fetched a second time
                // for the comparison, so getHeaderForFacture must return the same text for the
                // same flags.
                Int32 headerCount = (header.Length - Prestation.getHeaderForFacture(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator, "").Length) / header_separator.Length;
                for (Int32 j = 0; j < headerCount; j++)
                {
                    tPosteOption.Rows[0].Cells[j].Paragraphs.First().Append(Prestation.getHeaderForFacture(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                    tPosteOption.Rows[0].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                    if (j == 0)
                    {
                        tPosteOption.Rows[0].Cells[j].Width = 500;
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                        tPosteOption.Rows[0].BreakAcrossPages = false;
                    }
                    else
                    {
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                    }
                }

                List<Prestation> listPrestations = listPostes[i].getListPrestations();
                // l is the next free row. It starts at 1, just under the header, and advances once
                // per prestation row and once per description row.
                int l = 1;
                if (isWithLibelle)
                {
                    foreach (Prestation pp in listPrestations)
                    {
                        // Only prestations with LibVisibleDevis set are written, in this invoice
                        // method as well. Hidden ones take no row.
                        if (pp.LibVisibleDevis)
                        {
                            String prestaStr = pp.ToString(isWithReduction, isWithLibelle, isWithPrice);
                            String header_separator2 = ":";
                            // prestacount is the number of ':' characters in the row string, and
                            // that many cells of row l are filled. It must not exceed the column
                            // count from getColumnCountForFacture.
                            Int32 prestacount = (prestaStr.Length - pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator2, "").Length) / header_separator2.Length;
                            for (Int32 j = 0; j < prestacount; j++)
                            {
                                tPosteOption.Rows[l].Cells[j].Paragraphs.First().Append(pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                                tPosteOption.Rows[l].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                                if (j == 0)
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                                }
                                else
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                                }
                            }
                            // Each filled row is marked not to break across pages. The Word pass
                            // later sets the same rule on every row of every table.
                            tPosteOption.Rows[l].BreakAcrossPages = false;

                            l++;

                            // if any description for the prestation, put it in the table
                            if ((pp.Marque != "") && (pp.Description != ""))
                            {
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Append(pp.getMarqueDescription());
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Font(new System.Drawing.FontFamily("Courier New"));
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().FontSize(8);

                                tPosteOption.Rows[l].BreakAcrossPages = false;
                                l++;
                            }
                        }
                    }
                }
                
                // The Window fit is set before the RowCount test, so it only matters for tables
                // that actually get inserted.
                tPosteOption.AutoFit = AutoFit.Window;

                if (tPosteOption.RowCount > 1)
                {
                    doc_new.InsertTable(tPosteOption);
                }
                
                // The label depends on showPrix: "SOUS-TOTAL HTVA" when prices are hidden, "Total
                // HTVA" otherwise. In both cases the amount from
                // getMontantHTVA_Prestation_Complete is concatenated with the euro sign, so it
                // appears in whatever string form that value has.
                if (!listPostes[i].showPrix())
                {
                    Paragraph pt = doc_new.InsertParagraph("SOUS-TOTAL HTVA: " + listPostes[i].getMontantHTVA_Prestation_Complete() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }
                else
                {
                    Paragraph pt = doc_new.InsertParagraph("Total HTVA: " + listPostes[i].getMontantHTVA_Prestation_Complete() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }

                // The poste description needs both a non-empty getDescriptionFacture and
                // ShowDescriptionFacture set. It uses the small info format.
                if ((listPostes[i].getDescriptionFacture() != "") && listPostes[i].ShowDescriptionFacture)
                {
                    doc_new.InsertParagraph(listPostes[i].getDescriptionFacture(), false, doc_style_info);
                }

                doc_new.InsertParagraph("", false, doc_style_normal);
            }
            
            // The totals table has 9 columns. The per-rate block fills columns from 0 to the
            // right. The totals block fills columns 7 and up (colPosEndMergeCellPrice = 9 - 2),
            // one '|' segment per column, so it has room for two segments.
            doc_new.InsertParagraph("Totaux", false, doc_style_bold);

            int columnCount_total = 9;
            {
                int rowCount_total = 1;
                {
                    // The table starts with one row. A row is inserted for each VAT rate and one
                    // for the total-VAT line, and the totals block adds more if it has more fields
                    // than there are rows.
                    var t_total_per_tva = doc_new.AddTable(rowCount_total, columnCount_total);
                    t_total_per_tva.SetBorder(TableBorderType.Bottom, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Top, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Left, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Right, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.InsideH, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.InsideV, b_address);

                    // b_paint_blue is a single-line border in the settingMgr header colour, used
                    // to outline the filled cells. The b_address borders set just above hide the
                    // table's own grid.
                    Border b_paint_blue = new Border(BorderStyle.Tcbs_single, BorderSize.one, 1, settingMgr.getTableHeaderBGColor());
                    {
                        int colPosEndMergeCellPrice = columnCount_total - 2;

                        // Header row of the per-rate block: each ':'-terminated field fills one
                        // cell of row 0 with the settingMgr background colour and white text.
                        String table_perTVA_header = facture.getGeneralFactureInfoTotauxPerTVAHeaderWithReduc();
                        String table_perTVA_header_separator = ":";
                        Int32 table_perTVA_header_max = (table_perTVA_header.Length - table_perTVA_header.Replace(table_perTVA_header_separator, "").Length) / table_perTVA_header_separator.Length;
                        
                        for (Int32 i = 0; i < table_perTVA_header_max; i++)
                        {
                            t_total_per_tva.Rows[0].Cells[i].Paragraphs.First().Append(table_perTVA_header.Split(new char[] { ':' })[i]);
                            t_total_per_tva.Rows[0].Cells[i].FillColor = settingMgr.getTableHeaderBGColor();
                            t_total_per_tva.Rows[0].Cells[i].Paragraphs[0].Color(System.Drawing.Color.White);
                            
                            // Header cells end up with all four borders, since the four
                            // unconditional calls below follow the first/last test. The first/last
                            // test only shapes the outline in the data rows.
                            if (i == 0)
                            {
                                t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                            }
                            else if (i == table_perTVA_header_max - 1)
                            {
                                t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                            }

                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Top, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                        }

                        // for each tva rate
                        int idPosition = 1;
                        foreach (String tva in facture.getListTVA())
                        {
                            t_total_per_tva.InsertRow();
                            
                            // The rate row text comes from
                            // getGeneralFactureInfoTotauxPerTVAWithReduc(tva). Only ':'-terminated
                            // fields are written, and their count must stay within the 9 columns.
                            String table_perTVA_detail = facture.getGeneralFactureInfoTotauxPerTVAWithReduc(tva);
                            String table_perTVA_detail_separator = ":";
                            Int32 table_perTVA_detail_max = (table_perTVA_detail.Length - table_perTVA_detail.Replace(table_perTVA_detail_separator, "").Length) / table_perTVA_detail_separator.Length;
                            for (Int32 i = 0; i < table_perTVA_detail_max; i++)
                            {
                                t_total_per_tva.Rows[idPosition].Cells[i].Paragraphs.First().Append(table_perTVA_detail.Split(new char[] { ':' })[i]);
                                
                                if (i == 0)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                                }
                                else if (i == table_perTVA_detail_max - 1)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                                }

                                // Each filled cell of a data row gets a bottom border. The first
                                // cell also gets a left border and the last a right border, which
                                // boxes each row.
                                t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            }
                            idPosition++;
                        }

                        // insert total block
                        t_total_per_tva.InsertRow();

                        // The row inserted just above holds the total-VAT line from
                        // getGeneralFactureInfoTotauxMontantTotalTVA. It is split and bordered
                        // like a rate row.
                        String table_total_per_tva_detail = facture.getGeneralFactureInfoTotauxWithReduc();
                        String table_total_per_tva_header = facture.getGeneralFactureInfoTotauxMontantTotalTVA();
                        {
                            String table_perTVA_detail_separator = ":";
                            Int32 table_perTVA_detail_max = (table_total_per_tva_header.Length - table_total_per_tva_header.Replace(table_perTVA_detail_separator, "").Length) / table_perTVA_detail_separator.Length;
                            for (Int32 i = 0; i < table_perTVA_detail_max; i++)
                            {
                                t_total_per_tva.Rows[idPosition].Cells[i].Paragraphs.First().Append(table_total_per_tva_header.Split(new char[] { ':' })[i]);

                                if (i == 0)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                                }
                                else if (i == table_perTVA_detail_max - 1)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                                }

                                t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            }
                        }

                        // This spacer is appended to the body before the table is inserted at the
                        // end of the block, so it sits between the Totaux heading and the totals
                        // table.
                        doc_new.InsertParagraph("", false, doc_style_normal);

                        // The totals string holds '|'-terminated segments, one column each, whose
                        // ':'-terminated fields go down the rows. For "HTVA:100:|TVA:21:|", "HTVA"
                        // and "100" fill rows 0 and 1 of column 7, and "TVA" and "21" fill rows 0
                        // and 1 of column 8.
                        String table_total_per_tva_header_total = facture.getGeneralFactureInfoTotauxWithReduc();

                        String table_total_per_tva_detail_separator_total0 = "|";
                        Int32 table_total_per_tva_detail_max_total0 = (table_total_per_tva_header_total.Length - table_total_per_tva_header_total.Replace(table_total_per_tva_detail_separator_total0, "").Length) / table_total_per_tva_detail_separator_total0.Length;
                        for (Int32 k = 0; k < table_total_per_tva_detail_max_total0; k++)
                        {
                            String table_total_per_tva_detail_separator_total = ":";
                            // j is the ':' count of segment k, computed once. i serves as both the
                            // field index and the row index.
                            for (Int32 j = (table_total_per_tva_header_total.Split(new char[] { '|' })[k].Length - table_total_per_tva_header_total.Split(new char[] { '|' })[k].Replace(table_total_per_tva_detail_separator_total, "").Length) / table_total_per_tva_detail_separator_total.Length, i = 0; i < j; i++)
                            {
                                // If a segment has more fields than the table has rows (header,
                                // rates and total-VAT line so far), a row is appended so the field
                                // has a place.
                                if (i >= t_total_per_tva.RowCount)
                                {
                                    t_total_per_tva.InsertRow();
                                }

                                t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].Paragraphs.First().Append(table_total_per_tva_header_total.Split(new char[] { '|' })[k].Split(new char[] { ':' }).ElementAt(i));
                                // Only the very last field of the last segment is switched to
                                // Arial Black; in the example above that is "21".
                                if (i == j - 1 && k == table_total_per_tva_detail_max_total0 - 1)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].Paragraphs.First().Font(new System.Drawing.FontFamily("Arial Black"));
                                }

                                // Row 0 of each totals column gets the header colour and white
                                // text, matching the per-rate header row beside it.
                                if (i == 0)
                                {
                                    t_total_per_tva.Rows[0].Cells[k + colPosEndMergeCellPrice].FillColor = settingMgr.getTableHeaderBGColor();
                                    t_total_per_tva.Rows[0].Cells[k + colPosEndMergeCellPrice].Paragraphs[0].Color(System.Drawing.Color.White);
                                }

                                // Borders follow the rate block but run by column: a left border
                                // on column 7, a right border on the last segment's column, and a
                                // bottom border on every filled cell.
                                if (k == 0)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Left, b_paint_blue);
                                }
                                else if (k == table_total_per_tva_detail_max_total0 - 1)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Right, b_paint_blue);
                                }

                                t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            }
                        }

                        // The Contents fit is applied first. Then column 6 of row 0, just left of
                        // the totals block, gets width 100.
                        t_total_per_tva.AutoFit = AutoFit.Contents;
                        t_total_per_tva.Rows[0].Cells[colPosEndMergeCellPrice-1].Width = 100;

                        doc_new.InsertTable(t_total_per_tva);
                    }
                }
            }
            
            // The closing texts from getGeneralFactureInfoExtra, getMentionsLegales and
            // getConditionsGenerales are each set in Arial 9 and separated by spacers.
            doc_new.InsertParagraph("", false, doc_style_normal);
            doc_new.InsertParagraph(facture.getGeneralFactureInfoExtra(), false, doc_style_bold_custom);
            doc_new.InsertParagraph("", false, doc_style_normal);
            doc_new.InsertParagraph(facture.getMentionsLegales(), false, doc_style_bold_custom);
            doc_new.InsertParagraph("", false, doc_style_normal);
            doc_new.InsertParagraph(facture.getConditionsGenerales(), false, doc_style_bold_custom);

            // Ten trailing empty paragraphs. They stay in preview output, but the Word pass
            // removes them along with every other blank paragraph.
            for (int m = 0; m < 10; m += 1)
            {
                doc_new.InsertParagraph("", false, doc_style_normal);
            }

            // DocX writes the body here. The Word pass reopens this same file, so it has to come
            // after this Save.
            doc_new.Save();

            // In preview (isApercu true), everything up to the launch is skipped. That means no
            // logos, no pagination rules and no blank-line removal, and no printing even when
            // printFacture is set.
            if (!isApercu)
            {
                // put header and footer and open document
                memory_img = new MemoryStream();
                // The logos are serialized again into fresh rewound streams, decoded with
                // Image.FromStream and written to GetTempFileName files. Word's AddPicture takes a
                // file path, not a stream.
                header_img.Save(memory_img, header_img.RawFormat);
                memory_img.Seek(0, System.IO.SeekOrigin.Begin);

                memory_img_footer = new MemoryStream();
                footer_img.Save(memory_img_footer, footer_img.RawFormat);
                memory_img_footer.Seek(0, System.IO.SeekOrigin.Begin);

                string sImg1 = System.IO.Path.GetTempFileName();
                System.Drawing.Image.FromStream(memory_img).Save(sImg1);

                string sImg2 = System.IO.Path.GetTempFileName();
                System.Drawing.Image.FromStream(memory_img_footer).Save(sImg2);

                // Each call starts a new Word instance through COM interop. The document is opened
                // with ConfirmConversions, ReadOnly and AddToRecentFiles all false, and
                // Missing.Value fills the remaining optional parameters.
                Microsoft.Office.Interop.Word.Application appWord = new Microsoft.Office.Interop.Word.Application();
                Object oFalse = false;
                Object oMissing = System.Reflection.Missing.Value;

                Microsoft.Office.Interop.Word.Document myDoc = appWord.Documents.Open(filepath, oFalse, oFalse, oFalse, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                myDoc.Activate();
                // Header and footer distances are zeroed for the whole document before the
                // per-section header and footer settings below.
                myDoc.PageSetup.HeaderDistance = 0f;
                myDoc.PageSetup.FooterDistance = 0f;

                // fix for header row to split after page
                foreach (Microsoft.Office.Interop.Word.Table curTable in myDoc.Tables)
                {
                    foreach (Microsoft.Office.Interop.Word.Row curRow in curTable.Rows)
                    {
                        // 0 is false to COM, so no row of any table, including the rows the DocX
                        // step already marked, may split across a page.
                        curRow.AllowBreakAcrossPages = 0;
                    }
                }

                // fix for option title not glue to the prestations (on the same page for the top title)
                foreach (Microsoft.Office.Interop.Word.Paragraph curP in myDoc.Paragraphs)
                {
                    // The paragraph text is lowercased and searched. Any paragraph containing
                    // "poste", "option", "totaux" or "détails" gets KeepWithNext = -1, the COM
                    // value for true. The Totaux and Détails headings always match; a poste
                    // heading matches only if its libellé contains one of these words.
                    if (
                        (curP.Range.Text.ToLower().Contains("poste")) ||
                        (curP.Range.Text.ToLower().Contains("option")) ||
                        (curP.Range.Text.ToLower().Contains("totaux")) ||
                        (curP.Range.Text.ToLower().Contains("détails"))
                       )
                    {
                        // force to keep with next only for this type of title
                        curP.Format.KeepWithNext = -1;
                    }
                }
                // Every paragraph inside every table cell is set to keep with next and keep
                // together. Word therefore tries to move each table as one block with what
                // follows, instead of splitting it between pages.
                foreach (Microsoft.Office.Interop.Word.Table curTable in myDoc.Tables)
                {
                    foreach (Microsoft.Office.Interop.Word.Row curRow in curTable.Rows)
                    {
                        foreach (Microsoft.Office.Interop.Word.Cell cellsInRow in curRow.Cells)
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in cellsInRow.Range.Paragraphs)
                            {
                                // force to keep with next and break across page to the begining
                                p.Format.KeepWithNext = -1;
                                p.Format.KeepTogether = -1;
                            }
                        }
                    }
                }

                foreach (Microsoft.Office.Interop.Word.Section thisSection in myDoc.Sections)
                {
                    // Turning off the different first page makes page one use the primary header
                    // and footer, which are the only ones the logos are added to.
                    thisSection.PageSetup.DifferentFirstPageHeaderFooter = 0;
                    Microsoft.Office.Interop.Word.HeaderFooter header = thisSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                    // SpaceAfter 125 on the header is applied whether or not the logo is drawn, so
                    // the body starts at the same height in both cases.
                    header.Range.ParagraphFormat.SpaceAfter = 125;
                    if (printHeaderFooter)
                    {
                        // The header logo becomes a floating shape with a fixed offset and a fixed
                        // size.
                        header.Shapes.AddPicture(sImg1, 0, 1, -30, -20, 625, 140, Missing.Value);
                    }

                    Microsoft.Office.Interop.Word.HeaderFooter footer = thisSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                    if (printHeaderFooter)
                    {
                        // The footer logo is inserted inline in the footer range, converted to a
                        // floating shape and then positioned. Its width is set to the section's
                        // page width, so it follows the page size, while the header logo keeps a
                        // fixed width.
                        Microsoft.Office.Interop.Word.Shape shp = footer.Range.InlineShapes.AddPicture(sImg2, 0, 1, footer.Range).ConvertToShape();
                        shp.Select(Missing.Value);
                        shp.Left = -30;
                        shp.Top = -75;
                        shp.Width = thisSection.PageSetup.PageWidth;
                        shp.Height = 90;
                    }
                }

                //fix for empty lines... remove them
                Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                // Range.Text includes the paragraph mark, which Trim strips. A paragraph with no
                // other text therefore compares equal to string.Empty and is selected and deleted
                // through the application's Selection.
                paragraphs = myDoc.Paragraphs;
                foreach (Microsoft.Office.Interop.Word.Paragraph p in paragraphs)
                {
                    if (p.Range.Text.Trim() == string.Empty)
                    {
                        p.Range.Select();
                        appWord.Selection.Delete(Missing.Value, Missing.Value);
                    }
                }

                // Save writes the Word changes back to the same file. Printing, when requested,
                // happens after that save and before Close.
                myDoc.Save();
                if (printFacture)
                {
                    myDoc.PrintOut();
                }
                myDoc.Close(Missing.Value, Missing.Value, Missing.Value);
            }

            // The launch happens in both modes, after the interop document is closed, as a
            // separate WINWORD.EXE process on the finished file.
            if (openFacture)
            {
                Process.Start("WINWORD.EXE", "\"" + filepath + "\"");
            }
            
            // return file name
            return filepath;
        }

        /// <summary>
        /// Generate a Docx document for the given devis object
        /// </summary>
        public static String generateDocxForDevis(Devis devis, Boolean openDevis, Boolean printHeaderFooter)
        {
            // Short overload: no printing and no preview, so the Word post-processing pass always
            // runs.
            return generateDocxForDevis(devis, openDevis, printHeaderFooter, false, false);
        }
        /// <summary>
        /// Uses the same three phases as the Facture builder. The client reference comes from
        /// devisRefClient and the poste amounts from getMontantHTVA_Percent_fact. Options follow
        /// the postes, the totals table has no separate total-VAT row, and the closing text adds
        /// getPourAccordMessage and an optional attestation table.
        /// </summary>
        public static String generateDocxForDevis(Devis devis, Boolean openDevis, Boolean printHeaderFooter, Boolean printFacture, Boolean isApercu)
        {
            // create new document
            String filepath = System.IO.Path.GetTempPath() + "ValvoTo\\data\\temp\\devis_" + devis.numeroDevis + "_" + devis.dateDevis + "_" + DateTime.Now.ToString("yyyyMMdd.HHmmss.fff") + ".docx";
            // As with the invoice, numeroDevis and dateDevis go into the file name and must be
            // valid there. The ValvoTo\data\temp folder must already exist.
            String document_title = "DEVIS";
            
            // Same six run formats as in the Facture builder, with the same roles.
            Formatting doc_style_info = new Formatting();
            doc_style_info.FontFamily = new System.Drawing.FontFamily("Courier New");
            doc_style_info.Size = 8D;

            Formatting doc_style_title = new Formatting();
            doc_style_title.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_title.Size = 18D;
            doc_style_title.Position = 12;

            Formatting doc_style_normal = new Formatting();
            doc_style_normal.FontFamily = new System.Drawing.FontFamily("Courier New");
            doc_style_normal.Size = 10D;

            Formatting doc_style_bold = new Formatting();
            doc_style_bold.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_bold.Size = 11D;

            // custom
            Formatting doc_style_bold_custom = new Formatting();
            doc_style_bold_custom.FontFamily = new System.Drawing.FontFamily("Arial");
            doc_style_bold_custom.Size = 9D;

            Formatting doc_style_bold_custom2 = new Formatting();
            doc_style_bold_custom2.FontFamily = new System.Drawing.FontFamily("Arial Black");
            doc_style_bold_custom2.Size = 9D;
            doc_style_bold_custom2.UnderlineStyle = UnderlineStyle.singleLine;
            
            // document
            var doc_new = DocX.Create(filepath, DocumentTypes.Document);

            // Same margins as the other two builders.
            doc_new.MarginTop = 25f;
            doc_new.MarginRight = 25f;
            doc_new.MarginBottom = 100f;
            doc_new.MarginLeft = 25f;
            // As in the Facture builder, the logos streamed here are used only by the Word pass,
            // which serializes them again.
            MemoryStream memory_img = new MemoryStream();
            System.Drawing.Image header_img = logoMgr.getLogoHeader();
            header_img.Save(memory_img, header_img.RawFormat);
            memory_img.Seek(0, System.IO.SeekOrigin.Begin);

            MemoryStream memory_img_footer = new MemoryStream();
            System.Drawing.Image footer_img = logoMgr.getLogoFooter();
            footer_img.Save(memory_img_footer, footer_img.RawFormat);
            memory_img_footer.Seek(0, System.IO.SeekOrigin.Begin);

            // Body order: title, address, Détails with general info, optional coordinates,
            // optional reference, postes, options, totals, closing texts, then the optional
            // attestation.
            doc_new.InsertParagraph(document_title, false, doc_style_title);

            // first table:
            // - address to the left
            // - client info to the right
            Novacode.Table t_address = doc_new.AddTable(1, 2);

            // The site address fills the left cell only when PrintAdrChantier is set on the Devis.
            if (devis.PrintAdrChantier)
            {
                t_address.Rows[0].Cells[0].Paragraphs.First().Append("Adresse chantier:\n" + devis.getAdresseChantier());
            }
            // A null client info becomes an empty append, so the right cell never receives null.
            if (devis.getInfoClient() != null)
            {
                t_address.Rows[0].Cells[1].Paragraphs.First().Append(devis.getInfoClient());
            }
            else
            {
                t_address.Rows[0].Cells[1].Paragraphs.First().Append("");
            }
            t_address.AutoFit = AutoFit.Window;

            // The same invisible white borders as in the Facture address table, reused later on
            // the totals table.
            Border b_address = new Border(BorderStyle.Tcbs_none, BorderSize.one, 1, Color.White);
            t_address.SetBorder(TableBorderType.Bottom, b_address);
            t_address.SetBorder(TableBorderType.Top, b_address);
            t_address.SetBorder(TableBorderType.Left, b_address);
            t_address.SetBorder(TableBorderType.Right, b_address);
            t_address.SetBorder(TableBorderType.InsideH, b_address);
            t_address.SetBorder(TableBorderType.InsideV, b_address);

            doc_new.InsertTable(t_address);
            doc_new.InsertParagraph("", false, doc_style_normal);
            doc_new.InsertParagraph("Détails", false, doc_style_bold);

            // The row and column counts must cover the header string: one row per '|' and one
            // column per ':' in each segment.
            Novacode.Table t_general_info = doc_new.AddTable(devis.getCountHeaderLines(), devis.getCountHeaderColumns());
            t_general_info.Design = settingMgr.getTableDesign();

            // Same '|' rows of ':'-terminated cells as the Facture header. Text after the last
            // separator of a row or segment is not written.
            String h = devis.getGeneralDevisInfoHeader();
            String header_separator10 = "|";
            Int32 h_count = (h.Length - h.Replace(header_separator10, "").Length) / header_separator10.Length;
            for (Int32 z = 0; z < h_count; z++)
            {
                String header_separator11 = ":";
                for (Int32 header_split = (h.Split(new char[] { '|' })[z].Length - h.Split(new char[] { '|' })[z].Replace(header_separator11, "").Length) / header_separator11.Length, z2 = 0; z2 < header_split; z2++)
                {
                    t_general_info.Rows[z].Cells[z2].Paragraphs.First().Append(h.Split(new char[] { '|' })[z].Split(new char[] { ':' })[z2]);
                }
            }

            t_general_info.AutoFit = AutoFit.Contents;
            doc_new.InsertTable(t_general_info);

            // Coordinates table, shown only when PrintCoordonnees is set, with all five texts from
            // configMgr and cell (0,1) left empty.
            if (devis.PrintCoordonnees)
            {
                // table coordonnees

                doc_new.InsertParagraph("Nos Coordonnées", false, doc_style_bold);

                Novacode.Table t_our_coordinate = doc_new.AddTable(3, 2);
                t_our_coordinate.Rows[0].Cells[0].Paragraphs.First().Append(configMgr.getNomPrenom());
                t_our_coordinate.Rows[1].Cells[0].Paragraphs.First().Append(configMgr.getFactureInfoSociete());
                t_our_coordinate.Rows[1].Cells[1].Paragraphs.First().Append(configMgr.getBankInfo());
                t_our_coordinate.Rows[2].Cells[0].Paragraphs.First().Append(configMgr.getFactureInfoCoordonneesContact());
                t_our_coordinate.Rows[2].Cells[1].Paragraphs.First().Append(configMgr.getFactureInfoCoordonneesAdresse());
                t_our_coordinate.AutoFit = AutoFit.Window;
                t_our_coordinate.Design = settingMgr.getTableDesign();

                doc_new.InsertTable(t_our_coordinate);
            }

            // The reference is shown unless devisRefClient is exactly the empty string.
            if (devis.devisRefClient != "")
            {
                // display client ref if set, from devis
                doc_new.InsertParagraph("", false, doc_style_normal);
                Novacode.Table t_ref_client = doc_new.AddTable(1, 2);
                t_ref_client.Design = settingMgr.getTableDesign();
                t_ref_client.Rows[0].Cells[0].Paragraphs.First().Append("Référence Client");
                t_ref_client.Rows[0].Cells[1].Paragraphs.First().Append(devis.devisRefClient);
                t_ref_client.AutoFit = AutoFit.Contents;
                doc_new.InsertTable(t_ref_client);
            }

            doc_new.InsertParagraph("", false, doc_style_normal);

            // Postes are rendered like the Facture postes, but with the Devis column and header
            // functions and a different amount method.
            List<Poste> listPostes = devis.getListPostes();

            for (int i = 0; i < listPostes.Count; i++)
            {
                doc_new.InsertParagraph(listPostes[i].getLibelle(), false, doc_style_bold);

                bool isWithReduction = listPostes[i].showReduction();
                bool isWithLibelle = listPostes[i].showLibelle();
                bool isWithPrice = listPostes[i].showPrix();

                Int32 countLines = listPostes[i].getCountLinePrestationAndDescription();

                // A hidden libellé gives a header-only table of one row, which the RowCount > 1
                // check keeps out of the document.
                if (!isWithLibelle)
                {
                    countLines = 0;
                }

                // countLines must cover one row per visible prestation, plus one per prestation
                // with both Marque and Description set.
                Novacode.Table tPosteOption = doc_new.AddTable(countLines + 1, Prestation.getColumnCountForDevis(isWithReduction, isWithLibelle, isWithPrice));
                tPosteOption.Design = settingMgr.getTableDesign();

                // The ':'-terminated header from getHeaderForDevis fills row 0. The first cell is
                // 500 wide and left-aligned; the others are centered.
                String header = Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice);
                String header_separator = ":";
                Int32 headerCount = (header.Length - Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator, "").Length) / header_separator.Length;
                for (Int32 j = 0; j < headerCount; j++)
                {
                    tPosteOption.Rows[0].Cells[j].Paragraphs.First().Append(Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                    tPosteOption.Rows[0].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                    if (j == 0)
                    {
                        tPosteOption.Rows[0].Cells[j].Width = 500;
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                        tPosteOption.Rows[0].BreakAcrossPages = false;
                    }
                    else
                    {
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                    }
                }

                List<Prestation> listPrestations = listPostes[i].getListPrestations();
                // l starts under the header and advances once per prestation row and once per
                // description row.
                int l = 1;
                if (isWithLibelle)
                {
                    foreach (Prestation pp in listPrestations)
                    {
                        if (pp.LibVisibleDevis)
                        {
                            String prestaStr = pp.ToString(isWithReduction, isWithLibelle, isWithPrice);
                            String header_separator2 = ":";
                            // The number of ':' characters in the row string decides how many
                            // cells are filled, and it must not exceed getColumnCountForDevis.
                            Int32 prestacount = (prestaStr.Length - pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator2, "").Length) / header_separator2.Length;
                            for (Int32 j = 0; j < prestacount; j++)
                            {
                                tPosteOption.Rows[l].Cells[j].Paragraphs.First().Append(pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                                tPosteOption.Rows[l].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                                if (j == 0)
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                                }
                                else
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                                }
                            }
                            tPosteOption.Rows[l].BreakAcrossPages = false;

                            l++;

                            // if any description for the prestation, put it in the table
                            if ((pp.Marque != "") && (pp.Description != ""))
                            {
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Append(pp.getMarqueDescription());
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Font(new System.Drawing.FontFamily("Courier New"));
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().FontSize(8);

                                tPosteOption.Rows[l].BreakAcrossPages = false;
                                l++;
                            }
                        }
                    }
                }
                
                tPosteOption.AutoFit = AutoFit.Window;

                // Header-only tables are never inserted.
                if (tPosteOption.RowCount > 1)
                {
                    doc_new.InsertTable(tPosteOption);
                }

                // The amount comes from getMontantHTVA_Percent_fact. The label switches between
                // the sub-total and the total wording on showPrix, as in the Facture builder.
                if (!listPostes[i].showPrix())
                {
                    Paragraph pt = doc_new.InsertParagraph("SOUS-TOTAL HTVA: " + listPostes[i].getMontantHTVA_Percent_fact() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }
                else
                {
                    Paragraph pt = doc_new.InsertParagraph("Total HTVA: " + listPostes[i].getMontantHTVA_Percent_fact() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }

                // Unlike the Facture builder, the description is shown whenever
                // getDescriptionDevis is non-empty; no show flag is checked.
                if (listPostes[i].getDescriptionDevis() != "")
                {
                    doc_new.InsertParagraph(listPostes[i].getDescriptionDevis(), false, doc_style_info);
                }

                doc_new.InsertParagraph("", false, doc_style_normal);
            }
            
            // Options
            List<Poste> opts = devis.getListOptions();
            
            // Options from getListOptions are rendered exactly like postes, with the same table
            // functions and amount method. They come after all postes and before the Totaux
            // heading.
            for (int i = 0; i < opts.Count; i++)
            {
                doc_new.InsertParagraph(opts[i].getLibelle(), false, doc_style_bold);

                bool isWithReduction = opts[i].showReduction();
                bool isWithLibelle = opts[i].showLibelle();
                bool isWithPrice = opts[i].showPrix();

                Int32 countLines = opts[i].getCountLinePrestationAndDescription();

                if (!isWithLibelle)
                {
                    countLines = 0;
                }

                // The same row-count rule applies: countLines must cover every prestation row and
                // every description row written below.
                Novacode.Table tPosteOption = doc_new.AddTable(countLines + 1, Prestation.getColumnCountForDevis(isWithReduction, isWithLibelle, isWithPrice));
                tPosteOption.Design = settingMgr.getTableDesign();

                String header = Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice);
                String header_separator = ":";
                // headerCount counts the ':' characters of the header, and each counted field
                // fills one cell of row 0.
                Int32 headerCount = (header.Length - Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator, "").Length) / header_separator.Length;
                for (Int32 j = 0; j < headerCount; j++)
                {
                    tPosteOption.Rows[0].Cells[j].Paragraphs.First().Append(Prestation.getHeaderForDevis(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                    tPosteOption.Rows[0].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                    if (j == 0)
                    {
                        tPosteOption.Rows[0].Cells[j].Width = 500;
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                        tPosteOption.Rows[0].BreakAcrossPages = false;
                    }
                    else
                    {
                        tPosteOption.Rows[0].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                    }
                }

                List<Prestation> listPrestations = opts[i].getListPrestations();
                int l = 1;
                if (isWithLibelle)
                {
                    foreach (Prestation pp in listPrestations)
                    {
                        // Only prestations with LibVisibleDevis set take a row in the option
                        // table.
                        if (pp.LibVisibleDevis)
                        {
                            String prestaStr = pp.ToString(isWithReduction, isWithLibelle, isWithPrice);
                            String header_separator2 = ":";
                            Int32 prestacount = (prestaStr.Length - pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Replace(header_separator2, "").Length) / header_separator2.Length;
                            for (Int32 j = 0; j < prestacount; j++)
                            {
                                tPosteOption.Rows[l].Cells[j].Paragraphs.First().Append(pp.ToString(isWithReduction, isWithLibelle, isWithPrice).Split(new char[] { ':' })[j]);
                                tPosteOption.Rows[l].Cells[j].VerticalAlignment = VerticalAlignment.Top;

                                if (j == 0)
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.left;
                                }
                                else
                                {
                                    tPosteOption.Rows[l].Cells[j].Paragraphs[0].Alignment = Alignment.center;
                                }
                            }
                            tPosteOption.Rows[l].BreakAcrossPages = false;

                            l++;

                            // if any description for the prestation, put it in the table
                            if ((pp.Marque != "") && (pp.Description != ""))
                            {
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Append(pp.getMarqueDescription());
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().Font(new System.Drawing.FontFamily("Courier New"));
                                tPosteOption.Rows[l].Cells[0].Paragraphs.First().FontSize(8);

                                tPosteOption.Rows[l].BreakAcrossPages = false;
                                l++;
                            }
                        }
                    }
                }

                tPosteOption.AutoFit = AutoFit.Window;

                // Option tables with only a header row are not inserted.
                if (tPosteOption.RowCount > 1)
                {
                    doc_new.InsertTable(tPosteOption);
                }

                // The total line for an option uses getMontantHTVA_Percent_fact followed by the
                // euro sign, right-aligned.
                if (!opts[i].showPrix())
                {
                    Paragraph pt = doc_new.InsertParagraph("SOUS-TOTAL HTVA: " + opts[i].getMontantHTVA_Percent_fact() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }
                else
                {
                    Paragraph pt = doc_new.InsertParagraph("Total HTVA: " + opts[i].getMontantHTVA_Percent_fact() + "€", false, doc_style_bold_custom2);
                    pt.Alignment = Alignment.right;
                }

                if (opts[i].getDescriptionDevis() != "")
                {
                    doc_new.InsertParagraph(opts[i].getDescriptionDevis(), false, doc_style_info);
                }

                doc_new.InsertParagraph("", false, doc_style_normal);
            }
            
            // The totals table has 9 columns: the per-rate block on the left and the totals block
            // from column 7.
            doc_new.InsertParagraph("Totaux", false, doc_style_bold);

            int columnCount_total = 9;
            {
                int rowCount_total = 1;
                {
                    // Borderless grid, one starting row. One row is added per VAT rate, and more
                    // only if the totals block needs them.
                    var t_total_per_tva = doc_new.AddTable(rowCount_total, columnCount_total);
                    t_total_per_tva.SetBorder(TableBorderType.Bottom, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Top, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Left, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.Right, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.InsideH, b_address);
                    t_total_per_tva.SetBorder(TableBorderType.InsideV, b_address);

                    Border b_paint_blue = new Border(BorderStyle.Tcbs_single, BorderSize.one, 1, settingMgr.getTableHeaderBGColor());
                    {
                        int colPosEndMergeCellPrice = columnCount_total - 2;

                        // The per-rate header comes from
                        // getGeneralFactureInfoTotauxPerTVAHeaderWithReduc on the Devis and is
                        // filled with the settingMgr colour and white text.
                        String table_perTVA_header = devis.getGeneralFactureInfoTotauxPerTVAHeaderWithReduc();
                        String table_perTVA_header_separator = ":";
                        Int32 table_perTVA_header_max = (table_perTVA_header.Length - table_perTVA_header.Replace(table_perTVA_header_separator, "").Length) / table_perTVA_header_separator.Length;
                        
                        for (Int32 i = 0; i < table_perTVA_header_max; i++)
                        {
                            t_total_per_tva.Rows[0].Cells[i].Paragraphs.First().Append(table_perTVA_header.Split(new char[] { ':' })[i]);
                            t_total_per_tva.Rows[0].Cells[i].FillColor = settingMgr.getTableHeaderBGColor();
                            t_total_per_tva.Rows[0].Cells[i].Paragraphs[0].Color(System.Drawing.Color.White);
                            
                            if (i == 0)
                            {
                                t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                            }
                            else if (i == table_perTVA_header_max - 1)
                            {
                                t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                            }

                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Top, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                            t_total_per_tva.Rows[0].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                        }

                        // for each tva rate
                        int idPosition = 1;
                        // Each rate from getListTVA gets a new row. With two rates, rows 1 and 2
                        // are filled and the table has three rows before the totals block.
                        foreach (String tva in devis.getListTVA())
                        {
                            t_total_per_tva.InsertRow();

                            String table_perTVA_detail = devis.getGeneralFactureInfoTotauxPerTVAWithReduc(tva);
                            String table_perTVA_detail_separator = ":";
                            Int32 table_perTVA_detail_max = (table_perTVA_detail.Length - table_perTVA_detail.Replace(table_perTVA_detail_separator, "").Length) / table_perTVA_detail_separator.Length;
                            for (Int32 i = 0; i < table_perTVA_detail_max; i++)
                            {
                                t_total_per_tva.Rows[idPosition].Cells[i].Paragraphs.First().Append(table_perTVA_detail.Split(new char[] { ':' })[i]);

                                if (i == 0)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Left, b_paint_blue);
                                }
                                else if (i == table_perTVA_detail_max - 1)
                                {
                                    t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Right, b_paint_blue);
                                }

                                t_total_per_tva.Rows[idPosition].Cells[i].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            }
                            idPosition++;
                        }

                        // insert total block
                        doc_new.InsertParagraph("", false, doc_style_normal);

                        // This block has no extra total-VAT row. With two rates and a segment of
                        // four fields, rows 0 to 2 exist and row 3 is appended for the fourth
                        // field.
                        String table_total_per_tva_detail = devis.getGeneralDevisInfoTotauxWithReduc();

                        String table_total_per_tva_detail_separator_total0 = "|";
                        Int32 table_total_per_tva_detail_max_total0 = (table_total_per_tva_detail.Length - table_total_per_tva_detail.Replace(table_total_per_tva_detail_separator_total0, "").Length) / table_total_per_tva_detail_separator_total0.Length;
                        for (Int32 k = 0; k < table_total_per_tva_detail_max_total0; k++)
                        {
                            String table_total_per_tva_detail_separator_total = ":";
                            // j is the ':' count of segment k. Field i goes to row i of column 7 +
                            // k.
                            for (Int32 j = (table_total_per_tva_detail.Split(new char[] { '|' })[k].Length - table_total_per_tva_detail.Split(new char[] { '|' })[k].Replace(table_total_per_tva_detail_separator_total, "").Length) / table_total_per_tva_detail_separator_total.Length, i = 0; i < j; i++)
                            {
                                if (i >= t_total_per_tva.RowCount)
                                {
                                    t_total_per_tva.InsertRow();
                                }

                                t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].Paragraphs.First().Append(table_total_per_tva_detail.Split(new char[] { '|' })[k].Split(new char[] { ':' }).ElementAt(i));
                                // The last field of the last segment is set in Arial Black.
                                if (i == j - 1 && k == table_total_per_tva_detail_max_total0 - 1)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].Paragraphs.First().Font(new System.Drawing.FontFamily("Arial Black"));
                                }

                                // Row 0 of each totals column gets the header colour and white
                                // text.
                                if (i == 0)
                                {
                                    t_total_per_tva.Rows[0].Cells[k + colPosEndMergeCellPrice].FillColor = settingMgr.getTableHeaderBGColor();
                                    t_total_per_tva.Rows[0].Cells[k + colPosEndMergeCellPrice].Paragraphs[0].Color(System.Drawing.Color.White);
                                }

                                // Left border on column 7, right border on the last segment's
                                // column, and a bottom border on every filled cell.
                                if (k == 0)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Left, b_paint_blue);
                                }
                                else if (k == table_total_per_tva_detail_max_total0 - 1)
                                {
                                    t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Right, b_paint_blue);
                                }

                                t_total_per_tva.Rows[i].Cells[k + colPosEndMergeCellPrice].SetBorder(TableCellBorderType.Bottom, b_paint_blue);
                            }
                        }

                        // Contents fit, then width 100 on column 6 of row 0.
                        t_total_per_tva.AutoFit = AutoFit.Contents;
                        t_total_per_tva.Rows[0].Cells[colPosEndMergeCellPrice-1].Width = 100;

                        doc_new.InsertTable(t_total_per_tva);
                    }
                }
            }
            
            doc_new.InsertParagraph("", false, doc_style_normal);
            // Closing texts: getGeneralDevisInfoExtra, then getPourAccordMessage, both in Arial 9,
            // with no spacer between them.
            doc_new.InsertParagraph(devis.getGeneralDevisInfoExtra(), false, doc_style_bold_custom);
            doc_new.InsertParagraph(devis.getPourAccordMessage(), false, doc_style_bold_custom);

            // The trailing spacers come before the attestation. The Word pass deletes them, so in
            // the final file the attestation follows the closing texts.
            for (int m = 0; m < 10; m += 1)
            {
                doc_new.InsertParagraph("", false, doc_style_normal);
            }

            // The attestation is added only when settingMgr.isForSelreDex() returns true. It is a
            // 4-row, single-column table.
            if (settingMgr.isForSelreDex())
            {
                String xpText = "Taux de TVA de 6% pour travaux de rénovation des\rlogements de plus de 10 ans\rATTESTATION";

                var moneyWarning = doc_new.AddTable(4, 1);
                moneyWarning.Rows[0].Cells[0].Paragraphs.First().Append(xpText);
                moneyWarning.Rows[1].Cells[0].Paragraphs.First().Append("\rApplication du taux réduit de TVA de 6% à des travaux immobiliers effectués à des logements privés (1) en vertu des dispositions des rubriques XXXI et XXXVIII de l'arrêté n° 20 du 20 juillet 1970 fixant les taux de la taxe sur la valeur ajoutée et déterminant la répartition des biens et des services selon ces taux.\r\rLe/la soussigné(e) ………………………………………………………………………………………………………………………. \rrésidant à ………………………………………………………………………………………………………………………………….. \rdéclare que le bâtiment situé à …………………………………………………………………………………………………..\r                                                        ……..…………………………………………………………………………………………….\r\rdont il/elle est (2) :       - propriétaire\r                                       - locataire\r                                       - usufruitier\rest effectivement occupé depuis au moins 10 ans(1) avant la première date d'exigibilité de la TVA due sur les travaux réalisés conformément \r\rà l'offre …………………………………………………………………………………\rsigné(e) le………………………………………………………………………………… \r\ret qu'il sera, après exécution des travaux, effectivement et (2)\r\r- uniquement\r- principalement\r\rutilisé en tant que résidence privée.\r\rFait à .............................................................................\rLe .............................................................................\rSignature ………………………………………………………………………….\r");
                moneyWarning.Rows[2].Cells[0].Paragraphs.First().Append("À RENVOYER JOINT AU DEVIS SIGNÉ À L'ENTREPRENEUR QUI EFFECTUE LES TRAVAUX");
                moneyWarning.Rows[3].Cells[0].Paragraphs.First().Append("(1) Pour la livraison et l'installation de chaudières dans des immeubles à appartements ou de systèmes d'ascenseurs, les matériaux peuvent être facturés à 6% dès que l’habitation est occupée depuis au moins 15 ans.\r\n" +
                                                                         "(2) Biffer la mention qui ne convient pas.\r\n");
                // Formatting is applied after the text: the first row is centered Arial Black at
                // 14, the third row is Arial Black, and the fourth row drops to size 8.
                moneyWarning.Rows[0].Cells[0].Paragraphs.First().FontSize(14);
                moneyWarning.Rows[0].Cells[0].Paragraphs.First().Font(new System.Drawing.FontFamily("Arial Black"));
                moneyWarning.Rows[0].Cells[0].Paragraphs.First().Alignment = Alignment.center;
                moneyWarning.Rows[2].Cells[0].Paragraphs.First().Font(new System.Drawing.FontFamily("Arial Black"));
                moneyWarning.Rows[3].Cells[0].Paragraphs.First().FontSize(8);

                // Line spacing is reset only on the first two rows, which hold the title and the
                // long declaration text.
                moneyWarning.Rows[0].Cells[0].Paragraphs.First().SetLineSpacing(LineSpacingTypeAuto.None);
                moneyWarning.Rows[1].Cells[0].Paragraphs.First().SetLineSpacing(LineSpacingTypeAuto.None);

                moneyWarning.AutoFit = AutoFit.Contents;

                // The attestation table is the last element of the body, inserted after the
                // spacers.
                doc_new.InsertTable(moneyWarning);
            }
            
            // DocX saves here, before the Word pass reopens the same file.
            doc_new.Save();

            // Preview skips the logos, the pagination rules, blank-line removal and printing.
            if (!isApercu)
            {
                // put header and footer and open document
                memory_img = new MemoryStream();
                header_img.Save(memory_img, header_img.RawFormat);
                memory_img.Seek(0, System.IO.SeekOrigin.Begin);

                memory_img_footer = new MemoryStream();
                footer_img.Save(memory_img_footer, footer_img.RawFormat);
                memory_img_footer.Seek(0, System.IO.SeekOrigin.Begin);

                // The logos are written to temp files because Word's AddPicture is given paths.
                string sImg1 = System.IO.Path.GetTempFileName();
                System.Drawing.Image.FromStream(memory_img).Save(sImg1);

                string sImg2 = System.IO.Path.GetTempFileName();
                System.Drawing.Image.FromStream(memory_img_footer).Save(sImg2);

                // A new Word instance opens the file with ConfirmConversions, ReadOnly and
                // AddToRecentFiles false.
                Microsoft.Office.Interop.Word.Application appWord = new Microsoft.Office.Interop.Word.Application();
                Object oFalse = false;
                Object oMissing = System.Reflection.Missing.Value;

                Microsoft.Office.Interop.Word.Document myDoc = appWord.Documents.Open(filepath, oFalse, oFalse, oFalse, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                myDoc.Activate();
                myDoc.PageSetup.HeaderDistance = 0f;
                myDoc.PageSetup.FooterDistance = 0f;

                // fix for header row to split after page
                foreach (Microsoft.Office.Interop.Word.Table curTable in myDoc.Tables)
                {
                    foreach (Microsoft.Office.Interop.Word.Row curRow in curTable.Rows)
                    {
                        // 0 is false to COM, so no table row may split across pages.
                        curRow.AllowBreakAcrossPages = 0;
                    }
                }

                // fix for option title not glue to the prestations (on the same page for the top title)
                foreach (Microsoft.Office.Interop.Word.Paragraph curP in myDoc.Paragraphs)
                {
                    // Paragraphs whose lowercased text contains "poste", "option", "totaux" or
                    // "détails" are kept with the next paragraph; -1 is true to COM.
                    if (
                        (curP.Range.Text.ToLower().Contains("poste")) ||
                        (curP.Range.Text.ToLower().Contains("option")) ||
                        (curP.Range.Text.ToLower().Contains("totaux")) ||
                        (curP.Range.Text.ToLower().Contains("détails"))
                       )
                    {
                        // force to keep with next only for this type of title
                        curP.Format.KeepWithNext = -1;
                    }
                }
                // Every paragraph in every table cell is kept with the next and kept together.
                foreach (Microsoft.Office.Interop.Word.Table curTable in myDoc.Tables)
                {
                    foreach (Microsoft.Office.Interop.Word.Row curRow in curTable.Rows)
                    {
                        foreach (Microsoft.Office.Interop.Word.Cell cellsInRow in curRow.Cells)
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in cellsInRow.Range.Paragraphs)
                            {
                                // force to keep with next and break across page to the begining
                                p.Format.KeepWithNext = -1;
                                p.Format.KeepTogether = -1;
                            }
                        }
                    }
                }

                foreach (Microsoft.Office.Interop.Word.Section thisSection in myDoc.Sections)
                {
                    // The first page uses the primary header and footer that receive the logos.
                    thisSection.PageSetup.DifferentFirstPageHeaderFooter = 0;
                    Microsoft.Office.Interop.Word.HeaderFooter header = thisSection.Headers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                    header.Range.ParagraphFormat.SpaceAfter = 125;
                    if (printHeaderFooter)
                    {
                        // The header logo is a floating shape of fixed position and size.
                        header.Shapes.AddPicture(sImg1, 0, 1, -30, -20, 625, 140, Missing.Value);
                    }

                    Microsoft.Office.Interop.Word.HeaderFooter footer = thisSection.Footers[Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                    if (printHeaderFooter)
                    {
                        // The footer logo is inserted inline, turned into a floating shape and
                        // stretched to the page width.
                        Microsoft.Office.Interop.Word.Shape shp = footer.Range.InlineShapes.AddPicture(sImg2, 0, 1, footer.Range).ConvertToShape();
                        shp.Select(Missing.Value);
                        shp.Left = -30;
                        shp.Top = -75;
                        shp.Width = thisSection.PageSetup.PageWidth;
                        shp.Height = 90;
                    }
                }

                //fix for empty lines... remove them
                Microsoft.Office.Interop.Word.Paragraphs paragraphs = null;
                // Paragraphs whose text is empty after Trim strips the paragraph mark are selected
                // and deleted.
                paragraphs = myDoc.Paragraphs;
                foreach (Microsoft.Office.Interop.Word.Paragraph p in paragraphs)
                {
                    if (p.Range.Text.Trim() == string.Empty)
                    {
                        p.Range.Select();
                        appWord.Selection.Delete(Missing.Value, Missing.Value);
                    }
                }

                // Saved before the optional print, then closed.
                myDoc.Save();
                if (printFacture)
                {
                    myDoc.PrintOut();
                }
                myDoc.Close(Missing.Value, Missing.Value, Missing.Value);
            }

            // Word is launched on the finished file, in preview mode too.
            if (openDevis)
            {
                Process.Start("WINWORD.EXE", "\"" + filepath + "\"");
            }
            
            // return file name
            return filepath;
        }
    
    }
}
