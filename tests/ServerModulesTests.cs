/*
 * Runs the server-facing extension functions against live IMAP, PostgreSQL, SNMP, LDAP,
 * Firebird/InterBase and YAZ servers, each found through an environment variable read by Setting.
 * Most tests create their own GUID-named message, table or directory unit so that reruns against
 * the same server don't clash. Each test walks the normal path and then provokes a failure to
 * check the false return and the reported error text. Calls mix the dynamic stubs through Php.Call
 * with direct library methods, including overloads whose out parameters take the place of PHP
 * reference arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PHP.Core;
using Xunit;
using ImapStubs = PHP.Dynamic.Imap;
using InterbaseStubs = PHP.Dynamic.Interbase;
using Ldap = PHP.Library.Ldap;
using LdapStubs = PHP.Dynamic.Ldap;
using PgsqlStubs = PHP.Dynamic.Pgsql;
using Snmp = PHP.Library.Snmp;
using SnmpStubs = PHP.Dynamic.Snmp;
using Yaz = PHP.Library.Yaz;
using YazStubs = PHP.Dynamic.Yaz;

namespace PHP.Tests
{
	/// <summary>
	/// The modules that talk to a server, against the servers that the test command starts on loopback; each found through
	/// its setting.
	/// </summary>
	public class ServerModulesTests
	{
		private static string Setting(string name)
		{
			// An unset variable throws with a message naming it, so a missing server shows up as a
			// clear failure instead of a null reaching a connect call.
			return Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(name + " names no server; the test command starts one");
		}

		[Fact]
		public void ImapMailbox()
		{
			// The setting is a URI whose user info carries user:password. The mailbox is built in
			// the {host:port/flags}name form with notls.
			Uri server = new Uri(Setting("PHALANGER_IMAP"));
			string[] account = server.UserInfo.Split(':');
			string mailbox = "{" + server.Host + ":" + server.Port + "/imap/notls}INBOX";
			object imap = Php.Call(ImapStubs.imap_open, mailbox, account[0], account[1]);
			Assert.Equal("imap", ((PhpResource)imap).TypeName);
			// Counting first lets the append be checked as exactly one more message, whatever the
			// mailbox already held.
			int before = (int)Php.Call(ImapStubs.imap_num_msg, imap);
			string subject = "Note " + Guid.NewGuid().ToString("N");
			Assert.Equal(true, Php.Call(ImapStubs.imap_append, imap, mailbox, "From: ann@phalanger.test\r\nTo: bob@phalanger.test\r\nSubject: " + subject + "\r\n\r\nThe body.\r\n"));
			Assert.Equal(before + 1, Php.Call(ImapStubs.imap_num_msg, imap));

			// The GUID in the subject means the search matches only the message just appended, so
			// one hit is expected.
			PhpArray found = (PhpArray)Php.Call(ImapStubs.imap_search, imap, "SUBJECT \"" + subject + "\"");
			Assert.Equal(1, found.Count);
			int number = (int)found[0];
			Assert.Equal(subject, ((stdClass)Php.Call(ImapStubs.imap_headerinfo, imap, number)).RuntimeFields["subject"]);
			Assert.Equal(subject, ((stdClass)Php.Call(ImapStubs.imap_header, imap, number)).RuntimeFields["subject"]);
			// Part "1" of this single-part message is its body, returned with its CRLF ending.
			Assert.Equal("The body.\r\n", Php.Call(ImapStubs.imap_fetchbody, imap, number, "1"));
			Assert.Equal(true, Php.Call(ImapStubs.imap_close, imap));

			StringWriter output = Php.CaptureOutput();
			// The two extra arguments are the options and the retry count. With a wrong password,
			// imap_open returns false and imap_last_error carries the server's
			// AUTHENTICATIONFAILED response.
			Assert.Equal(false, Php.Call(ImapStubs.imap_open, mailbox, account[0], "wrong", 0, 0));
			Assert.Contains("AUTHENTICATIONFAILED", (string)Php.Call(ImapStubs.imap_last_error));
		}

		[Fact]
		public void PgsqlTable()
		{
			// The whole setting is passed as the connection string.
			object link = Php.Call(PgsqlStubs.pg_connect, Setting("PHALANGER_PGSQL"));
			string table = "people_" + Guid.NewGuid().ToString("N");
			Assert.NotEqual(false, Php.Call(PgsqlStubs.pg_query, link, "CREATE TABLE " + table + " (id integer, name text)"));
			// pg_escape_string doubles the single quote, so the escaped name can sit inside a
			// quoted SQL literal.
			string escaped = (string)Php.Call(PgsqlStubs.pg_escape_string, "O'Hara");
			Assert.Equal("O''Hara", escaped);
			Php.Call(PgsqlStubs.pg_query, link, "INSERT INTO " + table + " VALUES (1, 'Ann'), (2, '" + escaped + "')");
			object result = Php.Call(PgsqlStubs.pg_query, link, "SELECT id, name FROM " + table + " ORDER BY id");
			Assert.Equal(2, Php.Call(PgsqlStubs.pg_num_rows, result));
			// Without a row number, pg_fetch_row takes the next unread row, the first one here.
			// The later calls fetch by explicit index, and pg_fetch_array interleaves a positional
			// key and a named key for each column.
			Assert.Equal("0=1 1=Ann", Php.Dump(Php.Call(PgsqlStubs.pg_fetch_row, result)));
			Assert.Equal("id=2 name=O'Hara", Php.Dump(Php.Call(PgsqlStubs.pg_fetch_assoc, result, 1)));
			Assert.Equal("0=1 id=1 1=Ann name=Ann", Php.Dump(Php.Call(PgsqlStubs.pg_fetch_array, result, 0)));
			Assert.Equal("name text", Php.Call(PgsqlStubs.pg_field_name, result, 1) + " " + Php.Call(PgsqlStubs.pg_field_type, result, 1));

			StringWriter output = Php.CaptureOutput();
			// A query on a missing relation returns false and leaves the server's message for
			// pg_last_error on the same link.
			Assert.Equal(false, Php.Call(PgsqlStubs.pg_query, link, "SELECT nothing FROM nowhere"));
			Assert.Contains("relation \"nowhere\" does not exist", (string)Php.Call(PgsqlStubs.pg_last_error, link));
			Assert.Equal(true, Php.Call(PgsqlStubs.pg_close, link));
		}

		[Fact]
		public void SnmpAgent()
		{
			string host = Setting("PHALANGER_SNMP"), community = Setting("PHALANGER_SNMP_COMMUNITY");
			const string sysDescr = ".1.3.6.1.2.1.1.1.0";
			// Quick print persists between calls, so it is set to 0 first; values then keep a type
			// prefix such as STRING:.
			Snmp.snmp_set_quick_print(0);
			Assert.Equal("STRING: \"Phalanger test agent\"", Snmp.snmpget(host, community, sysDescr));
			PhpArray system = (PhpArray)Php.Call(SnmpStubs.snmpwalk, host, community, ".1.3.6.1.2.1.1");
			Assert.True(system.Count > 3);
			Assert.Equal("STRING: \"Phalanger test agent\"", system[0]);
			// The value set through the stub is read back by the direct getter, so both routes
			// share the setting. With it on, the prefix is dropped and only the quoted string
			// remains; it is switched off again afterwards.
			Php.Call(SnmpStubs.snmp_set_quick_print, 1);
			Assert.Equal(true, Snmp.snmp_get_quick_print());
			Assert.Equal("\"Phalanger test agent\"", Php.Call(SnmpStubs.snmpget, host, community, sysDescr));
			Snmp.snmp_set_quick_print(0);

			StringWriter output = Php.CaptureOutput();
			// A wrong community gets no reply. The short timeout and zero retries given here make
			// the call fail quickly with a No response warning.
			Assert.Equal(false, Php.Call(SnmpStubs.snmpget, host, "wrong", sysDescr, 200000, 0));
			Assert.Contains("Warning: snmpget(): No response from " + host, output.ToString());
		}

		[Fact]
		public void LdapDirectory()
		{
			Uri server = new Uri(Setting("PHALANGER_LDAP"));
			string admin = Setting("PHALANGER_LDAP_ADMIN"), password = Setting("PHALANGER_LDAP_PASSWORD");
			PhpResource link = Ldap.ldap_connect(server.Host, server.Port);
			// Protocol version 3 is set before binding with the admin account from the settings.
			Assert.Equal(true, Php.Call(LdapStubs.ldap_set_option, link, Ldap.LDAP_OPT_PROTOCOL_VERSION, 3));
			Assert.Equal(true, Php.Call(LdapStubs.ldap_bind, link, admin, password));

			// The organizational unit is named from eight GUID characters, and every entry is
			// created beneath it.
			string unit = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Assert.Equal(true, Php.Call(LdapStubs.ldap_add, link, "ou=" + unit + ",dc=phalanger,dc=test", Php.Map("objectClass", new PhpArray("organizationalUnit"), "ou", unit)));
			foreach (string name in new[] { "Zoe", "Adam", "Mia" })
				Assert.Equal(true, Php.Call(LdapStubs.ldap_add, link, "cn=" + name + ",ou=" + unit + ",dc=phalanger,dc=test",
					Php.Map("objectClass", new PhpArray("person"), "cn", name, "sn", name + "son")));
			object result = Php.Call(LdapStubs.ldap_search, link, "ou=" + unit + ",dc=phalanger,dc=test", "(objectClass=person)");
			// ldap_sort orders the search result by sn. ldap_get_entries and the
			// first_entry/next_entry walk then both see that order.
			Assert.Equal(true, Ldap.ldap_sort((PhpResource)link, (PhpResource)result, "sn"));
			PhpArray entries = (PhpArray)Php.Call(LdapStubs.ldap_get_entries, link, result);
			Assert.Equal(3, entries["count"]);
			Assert.Equal("Adamson Miason Zoeson", ((PhpArray)((PhpArray)entries[0])["sn"])[0] + " " + ((PhpArray)((PhpArray)entries[1])["sn"])[0] + " " + ((PhpArray)((PhpArray)entries[2])["sn"])[0]);
			List<string> order = new List<string>();
			for (object entry = Php.Call(LdapStubs.ldap_first_entry, link, result); entry is PhpResource; entry = Php.Call(LdapStubs.ldap_next_entry, link, entry))
				order.Add((string)Php.Call(LdapStubs.ldap_get_dn, link, entry));
			// Each DN starts with cn=, so the substring from position 3 up to the first comma is
			// the common name.
			Assert.Equal(new[] { "Adam", "Mia", "Zoe" }, order.ConvertAll(dn => dn.Substring(3, dn.IndexOf(',') - 3)));

			string mia = "cn=Mia,ou=" + unit + ",dc=phalanger,dc=test";
			Assert.Equal(true, Php.Call(LdapStubs.ldap_modify, link, mia, Php.Map("sn", "Changed")));
			// ldap_read with the (objectClass=*) filter reads just the one entry, which confirms
			// that the modify replaced sn.
			PhpArray changed = (PhpArray)Php.Call(LdapStubs.ldap_get_entries, link, Php.Call(LdapStubs.ldap_read, link, mia, "(objectClass=*)"));
			Assert.Equal("Changed", ((PhpArray)((PhpArray)changed[0])["sn"])[0]);
			Assert.Equal(true, Php.Call(LdapStubs.ldap_delete, link, mia));
			// The entry is already deleted, but ldap_explode_dn only parses the DN string. A
			// second argument of 0 keeps the attribute names, and count holds the number of
			// components.
			Assert.Equal("count=4 0=cn=Mia 1=ou=" + unit + " 2=dc=phalanger 3=dc=test", Php.Dump(Php.Call(LdapStubs.ldap_explode_dn, mia, 0)));
			byte[] latin = { (byte)'c', (byte)'a', (byte)'f', 0xe9 };
			// The single byte 0xe9 becomes the two bytes 0xc2 and e, and converting back restores
			// the original four bytes.
			object t61 = Php.Call(LdapStubs.ldap_8859_to_t61, new PhpBytes(latin));
			Assert.Equal(new byte[] { (byte)'c', (byte)'a', (byte)'f', 0xc2, (byte)'e' }, ((PhpBytes)t61).Data);
			Assert.Equal(latin, ((PhpBytes)Php.Call(LdapStubs.ldap_t61_to_8859, t61)).Data);

			StringWriter output = Php.CaptureOutput();
			// The trailing arguments are an empty attribute list, 0 for attrsonly and a size limit
			// of one entry. Three entries match, so the result carries a non-success code.
			object limited = Php.Call(LdapStubs.ldap_search, link, "ou=" + unit + ",dc=phalanger,dc=test", "(objectClass=person)", new PhpArray(), 0, 1);
			PhpReference errcode = new PhpReference(), referrals = new PhpReference();
			// ldap_parse_result is called once through the stub with references and once directly
			// with out parameters, and both report code 4.
			Assert.Equal(true, Php.Call(LdapStubs.ldap_parse_result, link, limited, errcode, new PhpReference(), new PhpReference(), new PhpReference()));
			Assert.Equal(4, errcode.value);
			Assert.True(Ldap.ldap_parse_result(link, (PhpResource)limited, out int code, out _, out _, out _));
			Assert.Equal(4, code);
			// The referral entry has a ref attribute, so searching for it yields a reference
			// instead of an entry. ldap_parse_reference returns the stored value with ??sub
			// appended.
			Assert.Equal(true, Php.Call(LdapStubs.ldap_add, link, "ou=far,ou=" + unit + ",dc=phalanger,dc=test",
				Php.Map("objectClass", new PhpArray("referral", "extensibleObject"), "ou", "far", "ref", "ldap://other.phalanger.test/ou=far")));
			PhpResource reference = Ldap.ldap_first_reference(link, (PhpResource)Php.Call(LdapStubs.ldap_search, link, "ou=" + unit + ",dc=phalanger,dc=test", "(ou=far)"));
			Assert.Equal(true, Php.Call(LdapStubs.ldap_parse_reference, link, reference, referrals));
			Assert.Equal("ldap://other.phalanger.test/ou=far??sub", ((PhpArray)referrals.value)[0]);
			Assert.True(Ldap.ldap_parse_reference(link, reference, out PhpArray list));
			Assert.Equal("ldap://other.phalanger.test/ou=far??sub", list[0]);

			// A wrong password makes the bind fail, and ldap_error reports the server's text for
			// that result.
			Assert.Equal(false, Php.Call(LdapStubs.ldap_bind, link, admin, "wrong"));
			Assert.Equal("Invalid credentials", Php.Call(LdapStubs.ldap_error, link));
		}

		[Fact]
		public void InterbaseDatabase()
		{
			// The database path, user and password all come from settings.
			object link = Php.Call(InterbaseStubs.ibase_connect, Setting("PHALANGER_INTERBASE"), Setting("PHALANGER_INTERBASE_USER"), Setting("PHALANGER_INTERBASE_PASSWORD"));
			Assert.Equal("Firebird/InterBase link", ((PhpResource)link).TypeName);
			// T followed by twelve upper-case GUID hex characters gives a short unquoted
			// identifier that is unique per run.
			string table = "T" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_query, link, "CREATE TABLE " + table + " (ID INTEGER, NAME VARCHAR(20))"));
			// INSERT reports the number of affected rows, while CREATE TABLE returns only true.
			Assert.Equal(1, Php.Call(InterbaseStubs.ibase_query, link, "INSERT INTO " + table + " VALUES (1, 'Ann')"));
			object insert = Php.Call(InterbaseStubs.ibase_prepare, link, "INSERT INTO " + table + " VALUES (?, ?)");
			Assert.Equal(2, Php.Call(InterbaseStubs.ibase_num_params, insert));
			// The prepared insert takes its two placeholder values as extra arguments to
			// ibase_execute.
			Assert.Equal(1, Php.Call(InterbaseStubs.ibase_execute, insert, 2, "Bob"));

			// Executions made while a transaction is open belong to it. Id 3 is rolled back and id
			// 4 committed, and the fetches below confirm this by going from 2 straight to 4.
			object transaction = Php.Call(InterbaseStubs.ibase_trans, link);
			Php.Call(InterbaseStubs.ibase_execute, insert, 3, "Gone");
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_rollback, transaction));
			transaction = Php.Call(InterbaseStubs.ibase_trans, link);
			Php.Call(InterbaseStubs.ibase_execute, insert, 4, "Kept");
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_commit, transaction));

			object result = Php.Call(InterbaseStubs.ibase_query, link, "SELECT ID, NAME FROM " + table + " ORDER BY ID");
			Assert.Equal(2, Php.Call(InterbaseStubs.ibase_num_fields, result));
			// Field indexes start at 0, so with two columns index 2 is out of range and gives
			// false.
			Assert.Equal(false, Php.Call(InterbaseStubs.ibase_field_info, result, 2));
			Assert.Equal("0=1 1=Ann", Php.Dump(Php.Call(InterbaseStubs.ibase_fetch_row, result)));
			Assert.Equal("ID=2 NAME=Bob", Php.Dump(Php.Call(InterbaseStubs.ibase_fetch_assoc, result)));
			Assert.Equal("ID=4 NAME=Kept", Php.Dump(((stdClass)Php.Call(InterbaseStubs.ibase_fetch_object, result)).RuntimeFields));
			// After the last row, a further fetch returns false.
			Assert.Equal(false, Php.Call(InterbaseStubs.ibase_fetch_row, result));
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_free_result, result));

			StringWriter output = Php.CaptureOutput();
			// The failing query prints a warning and also leaves its message for ibase_errmsg,
			// which is called without a link.
			Assert.Equal(false, Php.Call(InterbaseStubs.ibase_query, link, "SELECT X FROM NOWHERE"));
			Assert.Contains("Table unknown", (string)Php.Call(InterbaseStubs.ibase_errmsg));
			Assert.Contains("Warning: ibase_query(): ", output.ToString());

			Php.Call(InterbaseStubs.ibase_query, link, "ALTER TABLE " + table + " ADD AMOUNT NUMERIC(8,2)");
			object query = Php.Call(InterbaseStubs.ibase_prepare, link, "SELECT ID, AMOUNT FROM " + table);
			result = Php.Call(InterbaseStubs.ibase_execute, query);
			// A successful execute clears the earlier error, so ibase_errmsg is false again.
			Assert.Equal(false, Php.Call(InterbaseStubs.ibase_errmsg));
			PhpArray info = (PhpArray)Php.Call(InterbaseStubs.ibase_field_info, result, 1);
			// Field info gives the owning table and the type as the server reports it:
			// NUMERIC(9,2) for the column declared NUMERIC(8,2).
			Assert.Equal(table + " NUMERIC(9,2)", info["relation"] + " " + info["type"]);
			Php.Call(InterbaseStubs.ibase_free_result, result);
			Php.Call(InterbaseStubs.ibase_free_query, query);
			Php.Call(InterbaseStubs.ibase_free_query, insert);
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_query, link, "DROP TABLE " + table));
			Assert.Equal(true, Php.Call(InterbaseStubs.ibase_close, link));
			// After everything is freed and closed, a new connection counts the other remote
			// attachments in the monitoring table. Zero shows that no earlier connection from this
			// test is still attached.
			link = Php.Call(InterbaseStubs.ibase_connect, Setting("PHALANGER_INTERBASE"), Setting("PHALANGER_INTERBASE_USER"), Setting("PHALANGER_INTERBASE_PASSWORD"));
			result = Php.Call(InterbaseStubs.ibase_query, link, "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND MON$REMOTE_PROTOCOL IS NOT NULL");
			Assert.Equal("0=0", Php.Dump(Php.Call(InterbaseStubs.ibase_fetch_row, result)));
		}

		[Fact]
		public void YazSearch()
		{
			// The database name Default is appended to the target from the setting.
			PhpResource link = Yaz.yaz_connect(Setting("PHALANGER_YAZ") + "/Default");
			Php.Call(YazStubs.yaz_syntax, link, "usmarc");
			// The range asks for records 1 and 2 only, so record 3 comes back as an empty string
			// even though the search has seven hits.
			Assert.Equal(true, Yaz.yaz_range(link, 1, 2));
			Assert.Equal(true, Php.Call(YazStubs.yaz_search, link, "rpn", "@attr 1=4 7"));
			// yaz_wait runs the queued search; the hits and records are read only after it
			// returns.
			Assert.Equal(true, Php.Call(YazStubs.yaz_wait));
			Assert.Equal(7, Php.Call(YazStubs.yaz_hits, link));
			Assert.Contains("245 10 $a How to program a computer", Yaz.yaz_record(link, 1, "string"));
			Assert.Equal("", Php.Call(YazStubs.yaz_record, link, 3, "string"));

			Yaz.yaz_ccl_conf(link, Php.Map("ti", "1=4"));
			PhpReference parsed = new PhpReference();
			// yaz_ccl_conf maps the ti qualifier to the attribute string 1=4, so ti=water parses
			// into an RPN query that is written into the reference's rpn entry.
			Assert.Equal(true, Php.Call(YazStubs.yaz_ccl_parse, link, "ti=water", parsed));
			Assert.Equal("@attr 1=4 water ", ((PhpArray)parsed.value)["rpn"]);
			// An unbalanced parenthesis makes parsing fail, and the direct overload returns the
			// error details through its out array.
			Assert.Equal(false, Yaz.yaz_ccl_parse(link, "ti=(water", out PhpArray error));
			Assert.Equal("')' expected", error["errorstring"]);

			Yaz.yaz_scan(link, "rpn", "@attr 1=4 a");
			Yaz.yaz_wait();
			PhpArray terms = (PhpArray)Php.Call(YazStubs.yaz_scan_result, link);
			// Entry 1 of the scan result holds a term and its count.
			Assert.Equal("0=banana 1=5", Php.Dump(terms[1]));
			Assert.Equal(true, Php.Call(YazStubs.yaz_close, link));

			// yaz_connect does not fail on an unreachable target. The connection error appears
			// only after the search has been waited on, through yaz_errno and yaz_error.
			PhpResource closed = Yaz.yaz_connect("127.0.0.1:1");
			Yaz.yaz_search(closed, "rpn", "water");
			Yaz.yaz_wait();
			Assert.Equal(10000, Php.Call(YazStubs.yaz_errno, closed));
			Assert.Equal("Connect failed", Php.Call(YazStubs.yaz_error, closed));
		}
	}
}
