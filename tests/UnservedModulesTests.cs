/*
 * Runs the database, document-store and file-format modules end to end against local files and
 * temp directories. It mixes direct calls into the PHP.Library classes with Php.Call through the
 * PHP.Dynamic entry points, on the same handles. Each test builds its data and reads it back
 * through the module's functions. Most tests then provoke one failure and check the reported error
 * text, and the two file-producing tests also inspect the saved output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core;
using Xunit;
using PHP.Library;
using Filepro = PHP.Library.Filepro;
using CpdfStubs = PHP.Dynamic.Cpdf;
using FileproStubs = PHP.Dynamic.Filepro;
using HyperwaveStubs = PHP.Dynamic.Hyperwave;
using Msql = PHP.Library.Msql;
using MingStubs = PHP.Dynamic.Ming;
using MsqlStubs = PHP.Dynamic.Msql;
using Mssql = PHP.Library.Mssql;
using MssqlStubs = PHP.Dynamic.Mssql;

namespace PHP.Tests
{
	/// <summary>Modules whose PHP module or server can't be had here, through the extension manager's replacements and stand-ins.</summary>
	public class UnservedModulesTests
	{
		[Fact]
		public void MssqlOnSqlite()
		{
			// The link is opened on a temp directory rather than a server name, and the handles it
			// yields work with both call styles.
			PhpResource link = Mssql.mssql_connect(Php.TempDirectory());
			Assert.Equal(true, Php.Call(MssqlStubs.mssql_select_db, "shop", link));
			Assert.Equal(true, Php.Call(MssqlStubs.mssql_query, "CREATE TABLE goods (id INTEGER, name VARCHAR(20), price REAL)", link));
			Php.Call(MssqlStubs.mssql_query, "INSERT INTO goods VALUES (1, 'pen', 1.5), (2, 'ink', 4.25)", link);
			object result = Php.Call(MssqlStubs.mssql_query, "SELECT id, name, price FROM goods ORDER BY id", link);
			Assert.Equal(2, Mssql.mssql_num_rows((PhpResource)result));
			Assert.Equal("3 name int char real", Php.Call(MssqlStubs.mssql_num_fields, result) + " " + Php.Call(MssqlStubs.mssql_field_name, result, 1)
				+ " " + Php.Call(MssqlStubs.mssql_field_type, result, 0) + " " + Php.Call(MssqlStubs.mssql_field_type, result, 1) + " " + Php.Call(MssqlStubs.mssql_field_type, result, 2));
			Assert.Equal(1, ((stdClass)Php.Call(MssqlStubs.mssql_fetch_field, result, 2)).RuntimeFields["numeric"]);
			// fetch_row and fetch_assoc share one cursor, so they return the first and second
			// rows; data_seek rewinds it, so fetch_array sees row 0 again with numeric and name
			// keys interleaved.
			Assert.Equal("0=1 1=pen 2=1.5", Php.Dump(Php.Call(MssqlStubs.mssql_fetch_row, result)));
			Assert.Equal("id=2 name=ink price=4.25", Php.Dump(Php.Call(MssqlStubs.mssql_fetch_assoc, result)));
			Assert.Equal(true, Php.Call(MssqlStubs.mssql_data_seek, result, 0));
			Assert.Equal("0=1 id=1 1=pen name=pen 2=1.5 price=1.5", Php.Dump(Php.Call(MssqlStubs.mssql_fetch_array, result)));
			Assert.Equal("pen", ((stdClass)Php.Call(MssqlStubs.mssql_fetch_object, Php.Call(MssqlStubs.mssql_query, "SELECT name FROM goods WHERE id = 1", link))).RuntimeFields["name"]);
			Assert.Equal("ink", Php.Call(MssqlStubs.mssql_result, result, 1, "name"));

			Assert.Equal(true, Php.Call(MssqlStubs.mssql_query, "CREATE PROCEDURE total AS SELECT @a * @b AS product", link));
			object statement = Php.Call(MssqlStubs.mssql_init, "total", link);
			PhpReference a = new PhpReference(6), b = new PhpReference(7), product = new PhpReference();
			// Parameters are bound by reference, so execute reads a and b at call time and writes
			// the output parameter, flagged by the last argument, back into product.
			Php.Call(MssqlStubs.mssql_bind, statement, "@a", a, 56);
			Php.Call(MssqlStubs.mssql_bind, statement, "@b", b, 56);
			Php.Call(MssqlStubs.mssql_bind, statement, "@product", product, 56, true);
			Assert.IsAssignableFrom<PhpResource>(Php.Call(MssqlStubs.mssql_execute, statement));
			Assert.Equal(42, product.value);
			// Changing the referenced values and executing again without rebinding gives 11 * 3 =
			// 33.
			a.value = 11;
			b.value = 3;
			Php.Call(MssqlStubs.mssql_execute, statement);
			Assert.Equal(33, product.value);

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(MssqlStubs.mssql_query, "SELECT missing FROM nowhere", link));
			Assert.Contains("no such table: nowhere", (string)Php.Call(MssqlStubs.mssql_get_last_message));
			// A failed query returns false, keeps the database message for mssql_get_last_message
			// and prints it as a warning with its severity.
			Assert.Equal("Warning: mssql_query(): message: no such table: nowhere (severity 16)", output.ToString().Trim());
			Assert.Equal(true, Php.Call(MssqlStubs.mssql_close, link));
		}

		[Fact]
		public void MsqlOnSqlite()
		{
			// msql links and results are plain integers, passed interchangeably to the direct and
			// the dynamic calls.
			int link = Msql.msql_connect(Php.TempDirectory());
			Assert.Equal(true, Php.Call(MsqlStubs.msql_create_db, "library", link));
			Assert.Equal(true, Php.Call(MsqlStubs.msql_select_db, "library", link));
			Assert.Equal(true, Php.Call(MsqlStubs.msql_query, "CREATE TABLE books (title TEXT, year INTEGER)", link));
			Php.Call(MsqlStubs.msql_query, "INSERT INTO books VALUES ('Dune', 1965), ('Emma', 1815)", link);
			int result = Msql.msql_query("SELECT title, year FROM books ORDER BY year", link);
			Assert.Equal(2, Msql.msql_num_rows(result));
			// Rows are ordered by year, so the first fetch gives Emma (1815), and the next fetch,
			// made through the other call style, continues with Dune.
			Assert.Equal("0=Emma 1=1815", Php.Dump(Msql.msql_fetch_row(result)));
			Assert.Equal("0=Dune title=Dune 1=1965 year=1965", Php.Dump(Php.Call(MsqlStubs.msql_fetch_array, result)));
			Assert.Equal("Dune", Php.Call(MsqlStubs.msql_result, result, 1, "title"));
			Assert.Equal("Emma", Msql.msql_result(result, 0, "title"));
			Assert.Equal("title year", Php.Call(MsqlStubs.msql_field_name, result, 0) + " " + Php.Call(MsqlStubs.msql_fieldname, result, 1));
			object tables = Php.Call(MsqlStubs.msql_list_tables, "library", link);
			Assert.Equal("books", Php.Call(MsqlStubs.msql_tablename, tables, 0));
			Assert.Equal("library", Php.Call(MsqlStubs.msql_dbname, Php.Call(MsqlStubs.msql_list_dbs, link), 0));
			Assert.Equal("books library", Msql.msql_tablename(Msql.msql_list_tables("library", link), 0) + " " + Msql.msql_dbname(Msql.msql_list_dbs(link), 0));

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(MsqlStubs.msql_query, "SELECT missing FROM nowhere", link));
			Assert.Contains("no such table: nowhere", (string)Php.Call(MsqlStubs.msql_error));
			Assert.Equal(true, Php.Call(MsqlStubs.msql_close, link));
		}

		[Fact]
		public void FileproDatabase()
		{
			string directory = Php.TempDirectory();
			// The map names two fields with their widths and types; the key file built below holds
			// three records, each a marker character, a header of 19 zero characters and the two
			// fields padded to widths 10 and 3.
			File.WriteAllText(Path.Combine(directory, "map"), "map:13:0:2\nname:10:ALLUP\nage:3:*\n");
			string header = new string('\0', 19);
			File.WriteAllText(Path.Combine(directory, "key"), "\u0001" + header + "Ann       34 " + "\0" + header + "Gone      99 " + "\u0001" + header + "Bob       7  ");
			Assert.Equal(true, Php.Call(FileproStubs.filepro, directory));
			Assert.Equal(2, Filepro.filepro_fieldcount());
			Assert.Equal("name ALLUP 10 age * 3", Filepro.filepro_fieldname(0) + " " + Php.Call(FileproStubs.filepro_fieldtype, 0) + " " + Filepro.filepro_fieldwidth(0)
				+ " " + Php.Call(FileproStubs.filepro_fieldname, 1) + " " + Php.Call(FileproStubs.filepro_fieldtype, 1) + " " + Php.Call(FileproStubs.filepro_fieldwidth, 1));
			// The record whose marker is \0 isn't counted, yet filepro_retrieve addresses records
			// by their position in the file, so Bob is row 2; trailing padding is dropped from the
			// values.
			Assert.Equal(2, Php.Call(FileproStubs.filepro_rowcount));
			Assert.Equal("Bob 7", Php.Call(FileproStubs.filepro_retrieve, 2, 0) + " " + Php.Call(FileproStubs.filepro_retrieve, 2, 1));

			StringWriter output = Php.CaptureOutput();
			Assert.Equal(false, Php.Call(FileproStubs.filepro, Path.Combine(directory, "missing")));
			Assert.Equal("Warning: filepro(): Cannot open map: [2] No such file or directory", output.ToString().Trim());
		}

		[Fact]
		public void HyperwaveStore()
		{
			object hw = Php.Call(HyperwaveStubs.hw_connect, "localhost", 418);
			object root = Php.Call(HyperwaveStubs.hw_root);
			// Object records are text with one Name=value attribute per line and a language prefix
			// on Title.
			object collection = Php.Call(HyperwaveStubs.hw_inscoll, hw, root, "Name=reports\nTitle=en:Reports");
			object first = Php.Call(HyperwaveStubs.hw_insdoc, hw, collection, "Name=first\nTitle=en:First", "first text");
			object second = Php.Call(HyperwaveStubs.hw_insdoc, hw, collection, "Name=second\nAuthor=ann", "second text");
			Assert.Equal("0=" + first + " 1=" + second, Php.Dump(Php.Call(HyperwaveStubs.hw_children, hw, collection)));

			PhpArray record = (PhpArray)Php.Call(HyperwaveStubs.hw_objrec2array, Php.Call(HyperwaveStubs.hw_getobject, hw, first));
			// The stored record also carries Type Document from the insert, and hw_objrec2array
			// turns a language-prefixed value into a sub-array keyed by language.
			Assert.Equal("Document first", record["Type"] + " " + record["Name"]);
			Assert.Equal("First", ((PhpArray)record["Title"])["en"]);
			Assert.Equal("Name=x\nTitle=en:X", Php.Call(HyperwaveStubs.hw_array2objrec, Php.Map("Name", "x", "Title", Php.Map("en", "X"))));

			// hw_modifyobject removes the attributes of the first array and adds those of the
			// second; a sub-array value is matched per language.
			Assert.Equal(true, Php.Call(HyperwaveStubs.hw_modifyobject, hw, first, Php.Map("Name", "first"), Php.Map("Name", "renamed"), 0));
			Php.Call(HyperwaveStubs.hw_modifyobject, hw, first, Php.Map("Title", Php.Map("en", "First")), Php.Map("Title", Php.Map("en", "The Fugue")), 0);
			Assert.Contains("\nTitle=en:The Fugue\n", (string)Php.Call(HyperwaveStubs.hw_getobject, hw, first));
			Assert.Equal("0=" + first, Php.Dump(Php.Call(HyperwaveStubs.hw_getobjectbyquery, hw, "Name=renamed", -1)));
			Assert.Equal("0=" + second, Php.Dump(Php.Call(HyperwaveStubs.hw_getobjectbyftquery, hw, "second", -1)));
			Assert.Equal("second text", Php.Call(HyperwaveStubs.hw_document_content, Php.Call(HyperwaveStubs.hw_gettext, hw, second)));

			// Moving one object from the collection to the root returns the count moved, and
			// afterwards the root is its only parent.
			Assert.Equal(1, Php.Call(HyperwaveStubs.hw_mv, hw, new PhpArray(second), collection, root));
			Assert.Equal("0=" + first, Php.Dump(Php.Call(HyperwaveStubs.hw_children, hw, collection)));
			Assert.Equal("0=" + root, Php.Dump(Php.Call(HyperwaveStubs.hw_getparents, hw, second)));
			Assert.Equal(true, Php.Call(HyperwaveStubs.hw_deleteobject, hw, first));
			Assert.Equal(0, ((PhpArray)Php.Call(HyperwaveStubs.hw_children, hw, collection)).Count);

			// Reading a deleted object returns false and sets the connection's error code and
			// message.
			Assert.Equal(false, Php.Call(HyperwaveStubs.hw_getobject, hw, first));
			Assert.NotEqual(0, Php.Call(HyperwaveStubs.hw_error, hw));
			Assert.Equal("No such object", Php.Call(HyperwaveStubs.hw_errormsg, hw));
		}

		[Fact]
		public void MingMovieListing()
		{
			ScriptContext context = ScriptContext.CurrentContext;
			Ming.ming_setscale(10);
			// Each wrapper is built with the script context, and then its PHP constructor method
			// is called before any other method.
			MingSwfMovie movie = new MingSwfMovie(context, true);
			movie.SWFMovie();
			movie.setDimension(320, 240);
			FontWrapper font = new FontWrapper(context, true);
			font.SWFFont("serif.fdb");
			Assert.Equal(3 * 512, font.getWidth("abc"));
			TextFieldWrapper field = new TextFieldWrapper(context, true);
			field.SWFTextField();
			field.setHeight(12);
			MingSwfButton button = new MingSwfButton(context, true);
			button.SWFButton();
			button.setUp(field);
			((SWFDisplayItem)movie.add(field)).moveTo(5, 6);
			((SWFDisplayItem)movie.add(button)).rotateTo(90);
			// The saved file is a text listing of the calls, indented by nesting; one nextFrame
			// call leaves two frames in the header.
			movie.nextFrame();
			string file = Path.Combine(Php.TempDirectory(), "movie.swf");
			movie.save(file);
			string listing = File.ReadAllText(file);
			Assert.StartsWith("SWF movie (scale 10, swf version 5, cubic threshold 10000, constants 0), 2 frame(s)", listing);
			Assert.Contains("  setdimension(320, 240)\n", listing);
			Assert.Contains("      setheight(12)\n", listing);
			Assert.Contains(": moveto(5, 6)\n", listing);
			Assert.Matches(@"setup\(SWFTextfield #\d+\)\n(.|\n)*display of SWFButton #\d+: rotateto\(90.0\)", listing);
			// ming_keypress returns the character code of 'a' shifted left by nine bits.
			Assert.Equal(97 << 9, Php.Call(MingStubs.ming_keypress, "a"));
		}

		[Fact]
		public void CpdfTwoPageDocument()
		{
			object pdf = Php.Call(CpdfStubs.cpdf_open, 0);
			for (int page = 1; page <= 2; page++)
			{
				// Page n is 2 + n wide and 5 - n high, so page 2 is 4 by 3 units.
				Php.Call(CpdfStubs.cpdf_page_init, pdf, page, 0, 5 - page, 2 + page);
				Php.Call(CpdfStubs.cpdf_begin_text, pdf);
				Php.Call(CpdfStubs.cpdf_set_font, pdf, "Helvetica", 24, "WinAnsiEncoding");
				Php.Call(CpdfStubs.cpdf_text, pdf, "Page " + page, 0.5, 2.5);
				Php.Call(CpdfStubs.cpdf_end_text, pdf);
				Php.Call(CpdfStubs.cpdf_moveto, pdf, 0.5, 0.5);
				Php.Call(CpdfStubs.cpdf_lineto, pdf, 2.5, 0.5);
				Php.Call(CpdfStubs.cpdf_stroke, pdf);
				Php.Call(CpdfStubs.cpdf_setrgbcolor_fill, pdf, 1, 0, 0);
				Php.Call(CpdfStubs.cpdf_rect, pdf, 1, 1, 1, 1);
				Assert.Equal(true, Php.Call(CpdfStubs.cpdf_fill, pdf));
				Php.Call(CpdfStubs.cpdf_finalize_page, pdf, page);
			}
			// The expected width adds 667 for 'P' and 556 for each of the other three letters per
			// 1000 units of font size, scaled by 24: 2335 * 24 / 1000 = 56.04.
			Assert.Equal((667 + 3 * 556) * 24 / 1000.0, Php.Call(CpdfStubs.cpdf_stringwidth, pdf, "Page"));
			Php.Call(CpdfStubs.cpdf_finalize, pdf);
			string directory = Php.TempDirectory(), file = Path.Combine(directory, "two.pdf");
			Assert.Equal(true, Php.Call(CpdfStubs.cpdf_save_to_file, pdf, file));

			// The pdftotext and pdftoppm tools read the saved file back; pdftotext ends each page
			// with a blank line and a form feed.
			Assert.Equal("Page 1\n\n\fPage 2\n\n\f", Php.Run("pdftotext", file, "-"));
			Php.Run("pdftoppm", "-r", "10", file, Path.Combine(directory, "page"));
			byte[] second = File.ReadAllBytes(Path.Combine(directory, "page-2.ppm"));
			Assert.Equal("P6\n40 30\n", System.Text.Encoding.ASCII.GetString(second[..9]));
			// At resolution 10, page 2 renders as 40 by 30 pixels of three bytes each after the
			// 9-byte header. Counting back 3 * (1200 - 615) bytes from the end lands on pixel 615,
			// which is row 15, column 15. That pixel lies inside the red 1-by-1 rectangle at (1,
			// 1), which covers rows 10 to 20 and columns 10 to 20, with rows counted from the top.
			int red = second.Length - 3 * (30 * 40 - (15 * 40 + 15));
			Assert.Equal(new byte[] { 255, 0, 0 }, second[red..(red + 3)]);

			StringWriter output = Php.CaptureOutput();
			Php.Call(CpdfStubs.cpdf_output_buffer, pdf);
			Assert.Equal(File.ReadAllBytes(file), PHP.Core.Text.BinaryEncoding.GetBytes(output.ToString()));
			Assert.Equal(true, Php.Call(CpdfStubs.cpdf_close, pdf));
		}
	}
}
