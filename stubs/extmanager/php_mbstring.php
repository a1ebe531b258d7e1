<?php
/* mbstring (php8.2-mbstring): adds the i18n_* and mbereg* names of PHP 4, which PHP 8.2 lacks, as their mb_* counterparts. */

if (!extension_loaded('mbstring')) return false;

aliases([
	'i18n_convert' => 'mb_convert_encoding', 'i18n_discover_encoding' => 'mb_detect_encoding',
	'i18n_http_input' => 'mb_http_input', 'i18n_http_output' => 'mb_http_output',
	'i18n_internal_encoding' => 'mb_internal_encoding', 'i18n_ja_jp_hantozen' => 'mb_convert_kana',
	'i18n_mime_header_decode' => 'mb_decode_mimeheader', 'i18n_mime_header_encode' => 'mb_encode_mimeheader',
	'mbereg_match' => 'mb_ereg_match', 'mbereg_replace' => 'mb_ereg_replace', 'mberegi_replace' => 'mb_eregi_replace',
	'mbereg_search' => 'mb_ereg_search', 'mbereg_search_getpos' => 'mb_ereg_search_getpos',
	'mbereg_search_getregs' => 'mb_ereg_search_getregs', 'mbereg_search_init' => 'mb_ereg_search_init',
	'mbereg_search_pos' => 'mb_ereg_search_pos', 'mbereg_search_regs' => 'mb_ereg_search_regs',
	'mbereg_search_setpos' => 'mb_ereg_search_setpos', 'mbregex_encoding' => 'mb_regex_encoding', 'mbsplit' => 'mb_split',
	'mbstrcut' => 'mb_strcut', 'mbstrlen' => 'mb_strlen', 'mbstrpos' => 'mb_strpos', 'mbstrrpos' => 'mb_strrpos',
	'mbsubstr' => 'mb_substr',
]);

function mbereg($pattern, $string, &$regs = null) { return mb_ereg($pattern, $string, $regs); }
function mberegi($pattern, $string, &$regs = null) { return mb_eregi($pattern, $string, $regs); }
