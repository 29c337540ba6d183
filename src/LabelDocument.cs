/*
 * Renders a label from an XML template with System.Drawing printing, either as a print job through
 * Print or onto a caller's Graphics through PrintPreview. Both entry points validate the template,
 * build a new PrintDocument, and apply the template's defaults (font, paper size, print width,
 * orientation, margins) before the page handler runs. The handler gives each child of the elements
 * node to PrintNormalNode, which draws that child's own children from top to bottom in
 * millimetres. Each drawing method takes the vertical cursor and returns the advanced one. Values
 * come from the shared Fields dictionary, which setfield nodes can also write into while drawing,
 * and the final cursor is kept in LastHeight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using Zen.Barcode;

namespace Dradario.Isupos.LabelPrint
{
	public class LabelDocument
	{

		#region "Privata Field"
		
		/// <summary>
		/// Field values looked up by the text, cell, row-condition and setfield nodes; barcode
		/// nodes read the "Barcode" key directly, and keys written by setfield carry an "rt_"
		/// prefix.
		/// </summary>
		private Dictionary<string, object> _fields = new Dictionary<string, object>();
		private List<Article> _articles = new List<Article>();
		/// <summary>
		/// Used until SetDefaults finds a defaultfont element; once replaced, the replacement stays
		/// for later Print or PrintPreview calls on the same instance.
		/// </summary>
		private Font _defaultFont = new Font("Arial", 9);
		/// <summary>
		/// Recreated by each Print and PrintPreview call, so it is null until one of them has run.
		/// </summary>
		private PrintDocument _document;
		/// <summary>
		/// Width in millimetres for full-width text, default cell widths, line lengths and barcode
		/// alignment. A matching paperformat sets it, a printarea element then overrides it, and
		/// otherwise it keeps its earlier value, which starts at zero.
		/// </summary>
		private float _printWidth;

        private StringFormat _leftAlign;
        private StringFormat _rightAlign;
        private StringFormat _centerAlign;
        private Brush _brush;
		private int _printedCopies;

		#endregion

        #region "Privata properties"

        /// <summary>
        /// Filled from the template by SetDefaults. The margin values default to 100 and go into
        /// System.Drawing Margins, which are in hundredths of an inch.
        /// </summary>
        protected bool Landscape { get; set; }
        protected int LeftMargin { get; set; }
        protected int RightMargin { get; set; }
        protected int TopMargin { get; set; }
        protected int BottomMargin { get; set; }
        protected bool OriginAtMargin { get; set; }

        #endregion

        /// <summary>
        /// Vertical position in millimetres reached after the last page render, which a caller can
        /// use to size a preview or a label.
        /// </summary>
        public float LastHeight { get; private set; }

		/// <summary>
		/// Only stores the settings and prepares the three alignment formats and the black brush
		/// that every draw call shares; the template is not checked until Print or PrintPreview.
		/// </summary>
		public LabelDocument(string printerName, XmlDocument template, string documentName)
		{
			PrinterName = printerName;
			Template = template;
			DocumentName = documentName;
			_leftAlign = new StringFormat();
			_leftAlign.Alignment = StringAlignment.Near;
			_rightAlign = new StringFormat();
			_rightAlign.Alignment = StringAlignment.Far;
			_centerAlign = new StringFormat();
			_centerAlign.Alignment = StringAlignment.Center;
			_brush = new SolidBrush(Color.Black);
		}
		
		public string PrinterName { get; set; }

        public XmlDocument Template { get; set; }

        public string DocumentName { get; set; }

        /// <summary>
        /// Exposes the PrintDocument from the most recent Print or PrintPreview call.
        /// </summary>
        public PrintDocument Document
        {
            get { return _document; }
        }

        public Dictionary<string, object> Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }


        public List<Article> Articles
        {
            get { return _articles; }
            set { _articles = value; }
        }
		
		/// <summary>
		/// Validation runs first, so a malformed template throws before any print job is created.
		/// </summary>
		public void Print(int copies)
		{
			ValidateTemplate();

			_printedCopies = copies;
			
			_document = new PrintDocument();
			// The count is narrowed to short for PrinterSettings, and every copy is produced by
			// the printer from the same single page.
			_document.PrinterSettings.Copies = (short)copies;
			_document.PrinterSettings.PrinterName = PrinterName;
			_document.DocumentName = DocumentName;
			// StandardPrintController prints without the progress dialog that the default
			// controller shows.
			_document.PrintController = new StandardPrintController();

            // Must run after the PrintDocument exists, because it writes paper size, orientation
            // and margins into its DefaultPageSettings and reads the printer's paper sizes.
            SetDefaults();
            
			// The handler is attached to this new document only, so repeated calls do not draw
			// twice.
			_document.PrintPage += _document_PrintPage;
			_document.Print();
		}
        /// <summary>
        /// Draws the label onto the given Graphics by calling the page handler directly, with empty
        /// page rectangles, and returns the height it used in millimetres. The handler switches g
        /// to millimetre units, which stays in effect for the caller afterwards.
        /// </summary>
        public float PrintPreview(Graphics g)
		{
			ValidateTemplate();
			
			_document = new PrintDocument();
			_document.PrinterSettings.Copies = 1;
			_document.PrinterSettings.PrinterName = PrinterName;
			_document.DocumentName = DocumentName;

			SetDefaults();

            var args = new PrintPageEventArgs(g, new Rectangle(), new Rectangle(), new PageSettings());
            _document_PrintPage(null, args);
			
			return LastHeight;
		}

		/// <summary>
		/// Requires exactly one template element anywhere in the document and at least one elements
		/// element below it. Later lookups use Template["template"] and then ["elements"], which
		/// read direct children, so template is expected to be the root and elements its direct
		/// child.
		/// </summary>
		private void ValidateTemplate()
		{
			//Check node tags
			XmlNodeList templateNodes = Template.GetElementsByTagName("template");
			if (templateNodes.Count < 1)
			{
				throw new Exception("Unable to print label, template contains error. Template node is missing in Template XML file");
			}
			else if (templateNodes.Count > 1)
			{
				throw new Exception("Unable to print label, template contains error. Only one Template node is allowed in the Template XML file");
			}
			
			XmlNodeList elementNodes = Template["template"].GetElementsByTagName("elements");
			if (elementNodes.Count < 1)
			{
				throw new Exception("Unable to print label, template contains error. No elements defined in template");
			}
		}
		
		private void SetDefaults()
		{
			//Default font
			XmlNodeList fonts = Template["template"].GetElementsByTagName("defaultfont");
			
			// GetElementsByTagName searches all descendants, and the break keeps only the first
			// match in document order; that can also be a defaultfont inside the elements section.
			foreach (XmlNode node in fonts)
			{
				_defaultFont = GetFont(node, _defaultFont);
				break;
			}
			
			//Page size
			XmlNodeList paperSize = Template["template"].GetElementsByTagName("paperformat");
			
			// GetPaperSize may also set _printWidth as a side effect when the paper name matches.
			foreach (XmlNode node in paperSize)
			{
				_document.DefaultPageSettings.PaperSize = GetPaperSize(node, _document.DefaultPageSettings.PaperSize);
				break;
			}
			
			//PrintArea
			XmlNodeList printarea = Template["template"].GetElementsByTagName("printarea");
			
			// Runs after the paper size, so a printarea width overrides the width derived from the
			// paper.
			foreach (XmlNode node in printarea)
			{
				_printWidth = GetPrintWidth(node);
				break;
			}

			// GetAttribute returns the default for a missing child element, so landscape and
			// margin elements are optional.
			Landscape = GetAttribute(Template["template"]["landscape"], "value", false);
			
			LeftMargin = GetAttribute(Template["template"]["margin"], "left", 100);
			RightMargin = GetAttribute(Template["template"]["margin"], "right", 100);
			TopMargin = GetAttribute(Template["template"]["margin"], "top", 100);
			BottomMargin = GetAttribute(Template["template"]["margin"], "bottom", 100);
			OriginAtMargin = GetAttribute(Template["template"]["margin"], "OriginAtMargin", false);
			
			_document.DefaultPageSettings.Landscape = Landscape;

			// Any exception while setting margins is swallowed and the document keeps its previous
			// settings; for example, a negative left margin makes the Margins constructor throw,
			// so none of the four template margins are applied.
			try
			{

                //Felmeddelande ska inte visas på den här raden.
                _document.OriginAtMargins = OriginAtMargin;
				Margins margins = new Margins(LeftMargin, RightMargin, TopMargin, BottomMargin);
				_document.DefaultPageSettings.Margins = margins;

			}
			catch
			{
			}
			
		}
		
		/// <summary>
		/// Draws the whole label on one page; every node handler works in millimetres from a cursor
		/// that starts at zero.
		/// </summary>
		private void _document_PrintPage(object sender, PrintPageEventArgs e)
		{
			// All coordinates, font heights and line widths from here on are millimetres, because
			// GetHeight and DrawString follow the page unit.
			e.Graphics.PageUnit = GraphicsUnit.Millimeter;
			e.Graphics.PageScale = 1F;

			float cursorPos = 0;
            // Read as a direct child; each child found here is treated as a group whose own child
            // nodes are drawn.
            XmlNodeList children = Template["template"]["elements"].ChildNodes;

            // Groups are stacked: each call continues from the cursor the previous group returned.
            // A defaultfont change inside a group ends with that group, because every group starts
            // again from _defaultFont.
            foreach (XmlNode nod in children)
            {
                cursorPos = PrintNormalNode(nod, cursorPos, _defaultFont, e);
            }
            
			// The label is always a single page.
			e.HasMorePages = false;

			LastHeight = cursorPos;
		}

		#region "Set Fields"

		/// <summary>
		/// Inserts or overwrites the key. This and SetFooterField write the same dictionary, so an
		/// article key and a footer key with the same name overwrite each other.
		/// </summary>
		protected void SetArticleField(string key, object value)
		{
            if (_fields.ContainsKey(key))
            {
                _fields[key] = value;
            }
            else
            {
                _fields.Add(key, value);
            }
		}

		protected void SetFooterField(string key, object value)
		{
            if (_fields.ContainsKey(key))
            {
                _fields[key] = value;
            }
            else
            {
                _fields.Add(key, value);
            }
		}

		/// <summary>
		/// A missing key is ignored.
		/// </summary>
		protected void RemoveArticleField(string key)
		{
			if (_fields.ContainsKey(key))
			{
                _fields.Remove(key);
			}
		}
		#endregion

		#region "Print node"

        /// <summary>
        /// Dispatches each child node by tag name, compared without case. Nodes with other names,
        /// including XML text and comment nodes, are passed over without moving the cursor. Each
        /// drawing node returns the new cursor, which feeds the next one.
        /// </summary>
        protected float PrintNormalNode(XmlNode parentNode, float cursorPos, Font defaultFont, PrintPageEventArgs e)
        {
			foreach (XmlNode node in parentNode)
			{
				if (node.Name.ToLower() == "text")
				{
					cursorPos = PrintText(node, cursorPos, defaultFont, e);
				}
				else if (node.Name.ToLower() == "row")
				{
					cursorPos = PrintRow(node, cursorPos, defaultFont, e);
				}
				else if (node.Name.ToLower() == "image")
				{
					cursorPos = PrintImage(node, cursorPos, defaultFont, e);
				}
				else if (node.Name.ToLower() == "barcode")
				{
					cursorPos = PrintBarcode(node, cursorPos, e);
				}
				else if (node.Name.ToLower() == "line")
				{
					// Top-level lines start at x 0 with no offset from the top, and the returned
					// end position is not used here.
					float newXpos = 0;
					cursorPos = PrintLine(node, 0, 0, cursorPos, defaultFont, e, out newXpos);
				}
				else if (node.Name.ToLower() == "defaultfont")
				{
					//Only set a new default font
					defaultFont = GetFont(node, defaultFont);
				}
				else if (node.Name.ToLower() == "setfield")
				{
					//Create a runtime field with value from template
					SetRuntimeField(node);
				}
			}
			
			return cursorPos;
		}

        /// <summary>
        /// Stores a string value under "rt_" plus the name attribute, so name="total" is read back
        /// with field="rt_total". Nodes without a name are ignored.
        /// </summary>
        protected void SetRuntimeField(XmlNode node)
        {
            string fieldValue = node.InnerText;
            string field1 = GetAttribute(node, "field1", "");
            string field2 = GetAttribute(node, "field2", "");
            string runtimeFieldName = GetAttribute(node, "name", "");

            if (runtimeFieldName == "")
            {
                return;
            }
            runtimeFieldName = "rt_" + runtimeFieldName;

            // Only when both source fields exist is the inner text replaced; for example, field1
            // holding "Milk", field2 holding "123" and stringformat "{0} ({1})" store "Milk
            // (123)". The result is always a string, so ValidateField can test it only with eq or
            // ne.
            if (field1 != "" && _fields.ContainsKey(field1) && field2 != "" && _fields.ContainsKey(field2))
            {
                fieldValue = String.Format(GetAttribute(node, "stringformat", "{0}{1}"), _fields[field1], _fields[field2]);

            }

            if (_fields.ContainsKey(runtimeFieldName))
            {
                _fields[runtimeFieldName] = fieldValue;
            }
            else
            {
                _fields.Add(runtimeFieldName, fieldValue);
            }
        }
        /// <summary>
        /// Draws one full-width line at x 0 and moves the cursor down by the font height.
        /// </summary>
        protected float PrintText(XmlNode node, float cursorPos, Font defaultFont, PrintPageEventArgs e)
        {
            Font font = GetFont(node, defaultFont);
            string text = node.InnerText;
            string field = GetAttribute(node, "field", "");

            // A field that is not in the dictionary leaves the node's inner text as the output; a
            // null value formats to an empty string.
            if (field != "" && _fields.ContainsKey(field))
            {
                object fieldValue = _fields[field];
                text = String.Format(GetAttribute(node, "stringformat", "{0}"), fieldValue);
            }

            // With empty="ignore", an empty text takes no space; without it, an empty text still
            // moves the cursor by one line height.
            string empty = GetAttribute(node, "empty", "");
            if (text == "" && empty.ToLower() == "ignore")
            {
                return cursorPos;
            }

            // The height comes from the font and the Graphics in millimetres, so longer text is
            // clipped to one line inside the rectangle instead of growing the row.
            float newH = font.GetHeight(e.Graphics);


            RectangleF rectTxt = new RectangleF(0, cursorPos, _printWidth, newH);
            e.Graphics.DrawString(text, font, _brush, rectTxt, GetAlign(node, _leftAlign));

            return cursorPos + newH;

        }

        /// <summary>
        /// Lays cells out left to right from x 0, all starting at the same cursor. The row ends
        /// below its tallest cell, or exactly height millimetres down when a parsable height
        /// attribute is given. For example, cells 10 and 4 mm tall advance the cursor by 10, while
        /// height="6" advances it by 6.
        /// </summary>
        protected float PrintRow(XmlNode parentNode, float cursorPos, Font defaultFont, PrintPageEventArgs e)
        {
            float nextYpos =  cursorPos;
			float nPos = 0;
			
			//Check the if-condition
			string ifField = GetAttribute(parentNode, "iffield", "");
			string ifOperator = GetAttribute(parentNode, "ifoperation", "");
			string ifValue = GetAttribute(parentNode, "ifvalue", "");
			
			bool hasHeight = false;
			float height = 0;
			string strHeight = GetAttribute(parentNode, "height", "");
			
			if (strHeight != "")
			{
				if (float.TryParse(strHeight, out height))
				{
					hasHeight = true;
				}
			}
			
			// A failed condition skips the whole row without moving the cursor, and setfield nodes
			// inside it are not run. An iffield without a matching ifoperation always fails.
			if (ifField != "")
			{
				if (!ValidateField(ifField, ifOperator, ifValue))
				{
					return cursorPos;
				}
			}

            // nPos carries each cell's right edge to the next cell. Lines advance nPos but never
            // the row height.
            foreach (XmlNode node in parentNode)
            {
					if (node.Name.ToLower() == "cell")
					{
						float nextXpos = 0;
						float tmpNewYpos = PrintCell(node, nPos, cursorPos, defaultFont, e, hasHeight, height, out nextXpos);
						
						nPos = nextXpos;
						
						if (tmpNewYpos > nextYpos)
						{
							nextYpos = tmpNewYpos;
						}
						
					}
					else if (node.Name.ToLower() == "line")
					{
						// The default font height is passed as the distance from the row's top, so
						// PrintLine places the line near the bottom of a text line.
						float newH = defaultFont.GetHeight(e.Graphics);
						PrintLine(node, newH, nPos, cursorPos, defaultFont, e, out nPos);
						
					}
					else if (node.Name.ToLower() == "defaultfont")
					{
						//Only set a new default font
						defaultFont = GetFont(node, defaultFont);
					}
					else if (node.Name.ToLower() == "setfield")
					{
						//Create a runtime field with value from template
						SetRuntimeField(node);
					}
            }
			
			// A fixed height overrides what the cells returned, including cells that were
			// vertically centred or clipped.
			if (hasHeight)
			{
				nextYpos = cursorPos + height;
			}
			
			return nextYpos;
        }

        /// <summary>
        /// Returns true only when the field exists, is not null and the comparison holds. Strings
        /// support eq and ne with exact, case-sensitive comparison. Values whose type is exactly
        /// decimal also support gt, lt, ge and le. Any other stored type, such as int or double,
        /// always gives false.
        /// </summary>
        protected bool ValidateField(string field, string operation, string value)
        {
            if (!_fields.ContainsKey(field))
            {
                return false;
            }

            operation = operation.ToLower();

            object fieldValue = _fields[field];
            if (fieldValue == null)
            {
                return false;
            }

            if (fieldValue.GetType() == typeof(string))
            {
                if (operation == "eq")
                {
                    if ((string)fieldValue == value)
                    {
                        return true;
                    }
                }
                else if (operation == "ne")
                {
                    if ((string)fieldValue != value)
                    {
                        return true;
                    }
                }
            }

            // The template value is parsed with the current culture; text that does not parse,
            // including an empty ifvalue, gives false. For example, Price 12.50m with
            // ifoperation="gt" and ifvalue="10" gives true.
            if (fieldValue.GetType() == typeof(decimal))
            {
                decimal tmpDecimal;
                try
                {
                    tmpDecimal = Convert.ToDecimal(value);
                }
                catch
                {
                    return false;
                }

                if (operation == "eq")
                {
                    if ((decimal)fieldValue == tmpDecimal)
                    {
                        return true;
                    }
                }
                else if (operation == "ne")
                {
                    if ((decimal)fieldValue != tmpDecimal)
                    {
                        return true;
                    }
                }
                else if (operation == "gt")
                {
                    if ((decimal)fieldValue > tmpDecimal)
                    {
                        return true;
                    }
                }
                else if (operation == "lt")
                {
                    if ((decimal)fieldValue < tmpDecimal)
                    {
                        return true;
                    }
                }
                else if (operation == "ge")
                {
                    if ((decimal)fieldValue >= tmpDecimal)
                    {
                        return true;
                    }
                }
                else if (operation == "le")
                {
                    if ((decimal)fieldValue <= tmpDecimal)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// Draws one cell of text at xPos and reports the cell's right edge through nextXpos. The
		/// width defaults to the whole print width.
		/// </summary>
		protected float PrintCell(XmlNode node, float xPos, float cursorPos, Font defaultFont, PrintPageEventArgs e, bool hasHeight, float height, out float nextXpos)
		{
            float width = GetAttribute(node, "width", _printWidth);

			Font font = GetFont(node, defaultFont);
			string text = node.InnerText;
			string field = GetAttribute(node, "field", "");
			
			// Case is ignored here, so field="Barcode" also draws the barcode, and it takes its
			// data from Fields["Barcode"], not from a named field.
			if (field.ToLower() == "barcode")
			{
				return PrintBarcodeCell(node, xPos, cursorPos, defaultFont, e, hasHeight, height, out nextXpos);
			}
			
			if (field != "" && _fields.ContainsKey(field))
			{
				object fieldValue = _fields[field];
				text = String.Format(GetAttribute(node, "stringformat", "{0}"), fieldValue);
				
			}
			
			// Set before the empty check, so an ignored empty cell still takes up its width in the
			// row.
			nextXpos = xPos + width;
			
			string empty = GetAttribute(node, "empty", "");
			if (text == "" && empty.ToLower() == "ignore")
			{
				return cursorPos;
			}


			//Substring
			string subFrom = GetAttribute(node, "subfrom", "");
			string subLen = GetAttribute(node, "sublen", "");
			int intSubFrom;
			int intSubLen;
			// Both subfrom and sublen must parse; an empty one throws and skips the substring. For
			// "1234567", subfrom 2 with sublen 3 gives "345", sublen 10 gives "34567", and subfrom
			// 9 leaves the text unchanged. Negative values throw inside Substring and are also
			// skipped.
			try
			{
				intSubFrom = Convert.ToInt16(subFrom);
				intSubLen = Convert.ToInt16(subLen);

                if (text.Length >= intSubFrom && text.Length >= intSubFrom + intSubLen)
                {
                    text = text.Substring(intSubFrom, intSubLen);
                }
                else if (text.Length >= intSubFrom)
                {
                    text = text.Substring(intSubFrom);
                }
			}
			catch
			{
				//No substring, skip it
			}
			
			float newH = 0;
			float diff = 0;
			
			// In a fixed-height row, text taller than the row is clipped to it; shorter text is
			// centred, so a 4 mm font in an 8 mm row is drawn 2 mm down and returns cursor + 6.
			if (hasHeight)
			{
				newH = font.GetHeight(e.Graphics);
				
				if (newH > height)
				{
					newH = height;
				}
				else
				{
					diff = (height - newH) / 2;
                    cursorPos = cursorPos + diff;
				}
			}
			else
			{
				newH = font.GetHeight(e.Graphics);
			}

			RectangleF rectTxt = new RectangleF(xPos, cursorPos, width, newH);
			e.Graphics.DrawString(text, font, _brush, rectTxt, GetAlign(node, _leftAlign));
			
			return cursorPos + newH;
		}
		
		/// <summary>
		/// Draws Fields["Barcode"] as an image inside a cell, then aligns and vertically centres it
		/// like a text cell. The value is cast to string, so the key is expected to hold a string.
		/// </summary>
		protected float PrintBarcodeCell(XmlNode node, float xPos, float cursorPos, Font defaultFont, PrintPageEventArgs e, bool hasHeight, float pHeight,  out float nextXpos)
		{
            float width = GetAttribute(node, "width", _printWidth);
            var cellWidth = width;
			nextXpos = xPos + width;
			
			string text = "";
			
			// A missing Barcode field, a null value or an empty string prints nothing.
			if (Fields.ContainsKey("Barcode") && Fields["Barcode"] != null)
			{
				text = (string)Fields["Barcode"];
			}
			
			if (text == "")
			{
				return cursorPos;
			}
			
			// height is in millimetres and resolution in dots per inch; scale is handed to the
			// barcode drawer.
			float indentX = GetAttribute(node, "indent", 0F);
			string typeName = GetAttribute(node, "type", "code128");
			string checksum = GetAttribute(node, "withchecksum", "false");
			int resolution = GetAttribute(node, "resolution", 96);
			int scale = GetAttribute(node, "scale", 1);
			int tmpHeight = GetAttribute(node, "height", 20);
		
			BarcodeDraw barcode = GetBarcodeDrawer(typeName, checksum);
			
			Bitmap img = null;
			try
			{
				// Millimetres are converted to pixels for the drawer: the default 20 mm at 96 dpi
				// gives 1920 / 25.4 = 75.59, truncated to 75.
				tmpHeight = (int)(tmpHeight * resolution / 25.4F);
				img = (Bitmap) barcode.Draw(text, tmpHeight, scale);
				
				// The bitmap's resolution is forced to the requested one so that the
				// pixel-to-millimetre conversions below give the intended physical size.
				if ((int)img.HorizontalResolution != resolution)
				{
					img.SetResolution(resolution, resolution);
				}
			}
			catch
			{
				return cursorPos;
			}
            
			float distPos = 0;
            // Pixels to millimetres: 300 px at 96 dpi give 300 / 96 * 25.4 = 79.375 mm.
            width = img.Width / img.HorizontalResolution * 25.4F;
            distPos = cellWidth;
            
			
			float diff = 0;
			float newH = 0;
			
			// A barcode taller than a fixed row height is squeezed to fit, since DrawImage
			// stretches the image into the rectangle.
			if (hasHeight)
			{
				newH = img.Height / img.VerticalResolution * 25.4F;
                if (newH > pHeight)
                {
                    newH = pHeight;
                }
                else
                {
                    diff = (pHeight - newH) / 2;
                    cursorPos += diff;
                }
			}
			else
			{
                newH = img.Height / img.VerticalResolution * 25.4F;
			}
			
            var align = GetAlign(node, _leftAlign);
			if (align.Alignment == StringAlignment.Center)
			{
				// Centers the barcode inside the cell: with a 40 mm cell and a 30 mm barcode the
				// indent is 5 mm. The indent attribute is then overwritten, so it only counts for
				// left alignment.
				indentX = (distPos - width) / 2;
			}
			else if (align.Alignment == StringAlignment.Far)
			{
				indentX = distPos - width;
			}
            // A barcode wider than its cell gets a negative indent when centred or right-aligned,
            // so it starts left of the cell.
            xPos = xPos + indentX;

            RectangleF rectBarcode = new RectangleF(xPos, cursorPos, width, newH);
            e.Graphics.DrawImage(img, rectBarcode);
			
			
			
			return cursorPos + newH;
		}
		
		/// <summary>
		/// Draws a horizontal line from xPos and returns the cursor moved down by its thickness.
		/// fromTop is zero at the top level and the font height inside rows.
		/// </summary>
		protected float PrintLine(XmlNode node, float fromTop, float xPos, float cursorPos, Font defaultFont, PrintPageEventArgs e, out float newXpos)
		{
			float lineWidth = _printWidth;
			// The default width is the rest of the print width, rounded to whole millimetres: 72
			// minus 30.6 gives "41". A width that cannot be parsed falls back to the full print
			// width.
			if (!float.TryParse(GetAttribute(node, "width", System.Convert.ToInt32(lineWidth - xPos).ToString()), out lineWidth))
			{
				lineWidth = _printWidth;
			}
			
			// Thickness in millimetres; a missing or unparsable linesize gives 0.3.
			float lineSize = 0.3F;
			if (!float.TryParse(GetAttribute(node, "linesize", ""), out lineSize))
			{
				lineSize = 0.3F;
			}

            newXpos = xPos + lineWidth;
			
			float newPos = 0;
			
			// Inside a row the line is pulled up by one and a half thicknesses; for a 4 mm font
			// and 0.3 mm thickness it sits 4 + 0.15 - 0.45 = 3.7 mm below the cursor. If fromTop
			// is not larger than the thickness, the thickness is reduced to fromTop.
			if (fromTop > 0 && (fromTop > lineSize))
			{
				newPos = (lineSize * 1.5F);
			}
			else if (fromTop > 0 && (fromTop <= lineSize))
			{
				lineSize = fromTop;
				newPos = lineSize;
			}
			float diff = (lineSize / 2);
			using (Pen pen = new Pen(Color.Black, lineSize))
			{
				// With fromTop zero the pen is centred half a thickness down, so the top edge of
				// the stroke touches the cursor.
				e.Graphics.DrawLine(pen, xPos, cursorPos + fromTop + diff - newPos, lineWidth + xPos, cursorPos + fromTop + diff - newPos);
			}
			
			return cursorPos + lineSize;
		}

		/// <summary>
		/// Draws an image file at the indent and the cursor, at the size its own resolution gives
		/// in millimetres, and moves the cursor by its height.
		/// </summary>
		protected float PrintImage(XmlNode node, float cursorPos, Font defaultFont, PrintPageEventArgs e)
		{
			string filename = GetAttribute(node, "filename", "");
			string indentX = GetAttribute(node, "indent", "0");
			
			float convIndentX = 0;
			if (!float.TryParse(indentX, out convIndentX))
			{
				convIndentX = 0;
			}
			
			float newH = 0;

			try
			{
				// Any load or draw failure, such as a missing file, is swallowed and the cursor
				// does not move.
				using (Image img = Image.FromFile(filename))
				{
					e.Graphics.DrawImage(img, convIndentX, cursorPos);

					newH = img.Height / img.VerticalResolution * 25.4F;
				}
			}
			catch
			{
			}

			return cursorPos + newH;
		}

        /// <summary>
        /// Draws Fields["Barcode"] as a stand-alone barcode aligned across the whole print width,
        /// with a default height of 5 mm; the same cast to string and the same failure handling as
        /// barcode cells apply.
        /// </summary>
        protected float PrintBarcode(XmlNode node, float cursorPos, PrintPageEventArgs e)
		{
			string text = "";
			
			// Same lookup as in barcode cells: a missing key, a null or an empty value skips the
			// barcode.
			if (Fields.ContainsKey("Barcode") && Fields["Barcode"] != null)
			{
				text = (string)Fields["Barcode"];
			}
			
			if (text == "")
			{
				return cursorPos;
			}
			
			string indentX = GetAttribute(node, "indent", "0");

			float convIndentX = 0;
			if (!float.TryParse(indentX, out convIndentX))
			{
				convIndentX = 0;
			}
			string typeName = GetAttribute(node, "type", "code128");
			string checksum = GetAttribute(node, "withchecksum", "false");
			int resolution = GetAttribute(node, "resolution", 96);
			int scale = GetAttribute(node, "scale", 1);
			int tmpHeight = GetAttribute(node, "height", 5);

			BarcodeDraw barcode = GetBarcodeDrawer(typeName, checksum);
			
			Bitmap img = null;
			try
			{
				tmpHeight = (int)(tmpHeight * resolution / 25.4F);
				img = (Bitmap) barcode.Draw(text, tmpHeight, scale);
				
				if ((int)img.HorizontalResolution != resolution)
				{
					img.SetResolution(resolution, resolution);
				}
			}
			catch
			{
				return cursorPos;
			}
			float nextY = 0;
			float nextX = 0;
			float distPos = 0;

			nextY = img.Height / img.VerticalResolution * 25.4F;
			nextX = img.Width / img.HorizontalResolution * 25.4F;
			// Alignment uses the full print width: a 50 mm barcode centred in 72 mm gets an 11 mm
			// indent, and center or right replace any indent attribute.
			distPos = _printWidth;
			
			StringFormat strFormat = GetAlign(node, _leftAlign);
			if (strFormat.Alignment == StringAlignment.Center)
			{
				convIndentX = (distPos - nextX) / 2;
			}
			else if (strFormat.Alignment == StringAlignment.Far)
			{
				convIndentX = distPos - nextX;
			}
			
			// Drawn at the bitmap's natural physical size, which matches nextX and nextY because
			// of the resolution set above.
			e.Graphics.DrawImage(img, convIndentX, cursorPos);

			return cursorPos + nextY;
		}
		
		#endregion
		
		#region "Barcode"
		
		/// <summary>
		/// Matches the type name with case and checksum only when it is exactly "true". Code93,
		/// EAN-13 and EAN-8 always include a checksum, and QR and PDF417 ignore the flag.
		/// </summary>
		protected BarcodeDraw GetBarcodeDrawer(string typeName, string checksum)
        {
            BarcodeDraw barcode = null;

            if (typeName == "code11")
            {
                if (checksum == "true")
                {
                    barcode = BarcodeDrawFactory.Code11WithChecksum;
                }
                else
                {
                    barcode = BarcodeDrawFactory.Code11WithoutChecksum;
                }
            }
            else if (typeName == "code25")
            {
                if (checksum == "true")
                {
                    barcode = BarcodeDrawFactory.Code25StandardWithChecksum;
                }
                else
                {
                    barcode = BarcodeDrawFactory.Code25StandardWithoutChecksum;
                }
            }
            else if (typeName == "code39")
            {
                if (checksum == "true")
                {
                    barcode = BarcodeDrawFactory.Code39WithChecksum;
                }
                else
                {
                    barcode = BarcodeDrawFactory.Code39WithoutChecksum;
                }
            }
            else if (typeName == "code93")
            {
                barcode = BarcodeDrawFactory.Code93WithChecksum;
            }
            else if (typeName == "ean13")
            {
                barcode = BarcodeDrawFactory.CodeEan13WithChecksum;
            }
            else if (typeName == "ean8")
            {
                barcode = BarcodeDrawFactory.CodeEan8WithChecksum;
            }
            else if (typeName == "qr")
            {
                barcode = BarcodeDrawFactory.CodeQr;
            }
            else if (typeName == "pdf417")
            {
                barcode = BarcodeDrawFactory.CodePdf417;
            }
            else
            {
                // Unknown or differently cased names, such as "Code39", fall back to Code 128.
                barcode = BarcodeDrawFactory.Code128WithChecksum;
            }

            return barcode;
		}
		
		#endregion

		#region "Get Attributes"

        protected Font GetFont(XmlNode node, Font defaultFont)
        {
            return GetFont(node, defaultFont, null);
        }

        /// <summary>
        /// Starts from the default font's name, size and style and lets fontname, fontsize and
        /// fontstyle attributes override them; a new Font is returned every time. minSize raises
        /// smaller sizes and is only used by this overload.
        /// </summary>
        protected Font GetFont(XmlNode node, Font defaultFont, float? minSize)
        {
            string name = defaultFont.Name;
            float size = defaultFont.Size;
            FontStyle style = defaultFont.Style;

            foreach (XmlAttribute atr in node.Attributes)
            {
                //Set font
                if (atr.Name.ToLower() == "fontname")
                {
                    name = atr.Value;
                }
                else if (atr.Name.ToLower() == "fontsize")
                {
                    try
                    {
                        size = float.Parse(atr.Value);

						// A fontsize that does not parse keeps the previous size.
						if (minSize.HasValue && size < minSize.Value)
						{
							size = minSize.Value;
						}
                    }
                    catch
                    {
                    }
                }
                else if (atr.Name.ToLower() == "fontstyle")
                {
                    // One style replaces the default instead of being combined, so bold and
                    // underline cannot be set together; an unknown value keeps the default style.
                    string tmpVal = atr.Value.ToLower();
                    if (tmpVal == "bold")
                    {
                        style = FontStyle.Bold;
                    }
                    else if (tmpVal == "italic")
                    {
                        style = FontStyle.Italic;
                    }
                    else if (tmpVal == "regular")
                    {
                        style = FontStyle.Regular;
                    }
                    else if (tmpVal == "strikeout")
                    {
                        style = FontStyle.Strikeout;
                    }
                    else if (tmpVal == "underline")
                    {
                        style = FontStyle.Underline;
                    }
                }
            }

            return new Font(name, size, style);
        }

        /// <summary>
        /// Returns one of the three shared StringFormat instances, so callers must not change the
        /// result. An align value that is not recognised falls back to the default.
        /// </summary>
        protected StringFormat GetAlign(XmlNode node, StringFormat defaultAlign)
        {
            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name.ToLower() == "align")
                {
                    if (atr.Value.ToLower() == "left")
                    {
                        return _leftAlign;
                    }
                    else if (atr.Value.ToLower() == "right")
                    {
                        return _rightAlign;
                    }
                    else if (atr.Value.ToLower() == "center")
                    {
                        return _centerAlign;
                    }
                }
            }

            return defaultAlign;

        }

        /// <summary>
        /// Looks up the paper name without case in the printer's paper sizes, so it needs _document
        /// and its printer to be set. On a match it also sets _printWidth by dividing the paper
        /// width by a fixed factor; with no match, the width stays as it was.
        /// </summary>
        protected PaperSize GetPaperSize(XmlNode node, PaperSize defaultPaperSize)
        {
            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name.ToLower() == "name")
                {
                    foreach (PaperSize paperSize in _document.PrinterSettings.PaperSizes)
                    {
                        if (paperSize.PaperName.ToLower() == atr.Value.ToLower())
                        {
							_printWidth = paperSize.Width / 3.9305556F;
                            return paperSize;
                        }
                    }
                }
            }

            return defaultPaperSize;
        }
		
        /// <summary>
        /// A null node returns the default, which makes optional elements safe to read.
        /// </summary>
        protected string GetAttribute(XmlNode node, string name, string defaultValue)
        {
			if (node == null)
			{
				return defaultValue;
			}
			
            string tmp = defaultValue;
            foreach (XmlAttribute atr in node.Attributes)
            {
                // Names are compared without case, and the last attribute matching wins, for
                // example "Width" after "width".
                if (atr.Name.ToLower() == name.ToLower())
                {
                    tmp = atr.Value;
                }
            }
			
            return tmp;
        }
		
        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false" in any case; values such as "1" or
        /// "yes" throw and keep the default.
        /// </summary>
        protected bool GetAttribute(XmlNode node, string name, bool defaultValue)
        {
			if (node == null)
			{
				return defaultValue;
			}
			
			bool tmp = defaultValue;
			foreach (XmlAttribute atr in node.Attributes)
			{
				if (atr.Name.ToLower() == name.ToLower())
				{
					try
					{
						tmp = Convert.ToBoolean(atr.Value);
					}
					catch
					{
						
					}
				}
			}
			
			return tmp;
		}
		
        /// <summary>
        /// Goes through the string overload and int.TryParse, so "12.5" or an empty value return
        /// the default.
        /// </summary>
        protected int GetAttribute(XmlNode node, string name, int defaultValue)
        {
			if (node == null)
			{
				return defaultValue;
			}
			
			string attributeValue = GetAttribute(node, name, defaultValue.ToString());
			int tmp = defaultValue;
			if (int.TryParse(attributeValue, out tmp))
			{
				return tmp;
			}
			
			return defaultValue;
		}
		
        /// <summary>
        /// Parsing follows the current culture, so "0.5" can fail where the decimal separator is a
        /// comma, and the default is used.
        /// </summary>
        protected float GetAttribute(XmlNode node, string name, float defaultValue)
        {
			if (node == null)
			{
				return defaultValue;
			}
			
			string attributeValue = GetAttribute(node, name, defaultValue.ToString());
			float tmp = defaultValue;
			if (float.TryParse(attributeValue, out tmp))
			{
				return tmp;
			}
			
			return defaultValue;
		}

        /// <summary>
        /// Returns the printarea width in millimetres, or 72 when no width attribute parses.
        /// </summary>
        protected float GetPrintWidth(XmlNode node)
        {
            float tmp = 72;

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name.ToLower() == "width")
                {
                    float tmpWidth = 0;
                    if (float.TryParse(atr.Value, out tmpWidth))
                    {
                        tmp = tmpWidth;
                    }
                }
            }

            return tmp;

        }
		
		#endregion
		
		#region Article

        /// <summary>
        /// Plain data holder for one article's name, description, number, barcode and price.
        /// </summary>
        public class Article
        {
            public string Name { get; set; }
            
			public string Description { get; set; }

            public string ArticleNumber { get; set; }

            public string Barcode { get; set; }

            public decimal Price { get; set; }
        }
		
		#endregion
		
	}
}
