<?php
/*
 * Replacement of the cpdf module (ClibPDF's cpdf_*), which PHP 8.2 lacks, on Debian's php-fpdf: FPDF writes the file
 * (pages, core fonts and their widths, JPEG images, document info), and each path, text, colour, transform, clip and
 * dash call is written into the current page as the PDF operator it stands for. As in PHP 4, a document is known by an
 * integer id. Coordinates are ClibPDF's: from the page's lower left corner, in the page's unit (cpdf_page_init's last
 * argument, points per unit, 72 by default), or in points where a call's mode is 1; line widths, font sizes and
 * cpdf_stringwidth are in points. Fonts are the 14 core fonts; text is written in their Windows-1252 encoding.
 */

namespace php_cpdf;

if (!@include_once 'fpdf/fpdf.php') return false;

final class Document extends \FPDF
{
	public static array $documents = [];
	public static int $next = 1;

	public $page, $filename, $unit = 72.0, $pointX = 0.0, $pointY = 0.0, $textAngle = 0.0, $numbers = [], $annotations = [], $transitions = [],
		$outlines = [], $outlinesObject = 0, $preferences = [], $pageMode = null, $putting = 0;

	public function __construct($compression, $filename)
	{
		parent::__construct('P', 'pt');
		$this->SetCompression((bool)$compression);
		$this->filename = $filename;
	}

	public function _out($s) { parent::_out($s); }
	public function _textstring($s) { return parent::_textstring($s); }

	/** A coordinate in points: in the page's unit unless the call's mode is 1. */
	public function point($value, $mode = 0) { return $mode == 1 ? (float)$value : $value * $this->unit; }

	/** Writes a page operator with its numeric operands. */
	public function op($operator, ...$numbers)
	{
		$this->_out(implode(' ', array_map(fn($n) => sprintf('%.4F', $n), $numbers)) . ($numbers ? ' ' : '') . $operator);
		return true;
	}

	public function path($operator, $x, $y, $mode)
	{
		[$this->pointX, $this->pointY] = [$this->point($x, $mode), $this->point($y, $mode)];
		return $this->op($operator, $this->pointX, $this->pointY);
	}

	/** The text matrix of a position and angle (degrees). */
	public function textAt($x, $y, $mode, $angle)
	{
		$a = deg2rad($angle);
		return $this->op('Tm', cos($a), sin($a), -sin($a), cos($a), $this->point($x, $mode), $this->point($y, $mode));
	}

	public function encode($text)
	{
		$text = (string)$text;
		return mb_check_encoding($text, 'UTF-8') ? mb_convert_encoding($text, 'Windows-1252', 'UTF-8') : $text;
	}

	public function show($text, $operator = 'Tj') { $this->_out('(' . $this->_escape($this->encode($text)) . ") $operator"); return true; }

	public function addPageOf($number, $orientation, $height, $width, $unit)
	{
		$this->unit = (float)$unit;
		$this->page = count($this->pages);
		$this->AddPage($orientation || $width > $height ? 'L' : 'P', [$width * $unit, $height * $unit]);
		$this->numbers[$number] = $this->page;
		return true;
	}

	public function setFontOf($name, $size)
	{
		$styles = ['Roman' => '', 'Bold' => 'B', 'Italic' => 'I', 'Oblique' => 'I', 'BoldItalic' => 'BI', 'BoldOblique' => 'BI'];
		[$family, $style] = array_pad(explode('-', $name, 2), 2, 'Roman');
		$page = $this->page;
		$this->page = 0;
		try { $this->SetFont($family, $styles[$style] ?? '', $size); } finally { $this->page = $page; }
		$this->_out(sprintf('/F%d %.2F Tf', $this->CurrentFont['i'], $size));
		return true;
	}

	public function importJpeg($file, $x, $y, $angle, $width, $height, $xScale, $yScale, $gsave, $mode)
	{
		if (!isset($this->images[$file])) $this->images[$file] = $this->_parsejpg($file) + ['i' => count($this->images) + 1];
		$image = $this->images[$file];
		$a = deg2rad($angle);
		if ($gsave) $this->op('q');
		$this->op('cm', 1, 0, 0, 1, $this->point($x, $mode), $this->point($y, $mode));
		$this->op('cm', cos($a), sin($a), -sin($a), cos($a), 0, 0);
		$this->op('cm', $width ? $this->point($width, $mode) : $image['w'] * $xScale, 0, 0, $height ? $this->point($height, $mode) : $image['h'] * $yScale, 0, 0);
		$this->_out(sprintf('/I%d Do', $image['i']));
		if ($gsave) $this->op('Q');
		return true;
	}

	/** The document's bytes, written once: pages, resources, outlines, info and catalog. */
	public function bytes()
	{
		if ($this->state < 3) $this->page = count($this->pages);
		return $this->Output('S');
	}

	protected function _putpage($n)
	{
		$this->putting = $n;
		parent::_putpage($n);
	}

	/** Adds the page's annotations and transition to its dictionary, after its resources. */
	protected function _put($s)
	{
		parent::_put($s);
		if ($s !== '/Resources 2 0 R' || !$this->putting) return;
		if ($annotations = $this->annotations[$this->putting] ?? []) parent::_put('/Annots [' . implode(' ', $annotations) . ']');
		if (isset($this->transitions[$this->putting])) parent::_put('/Trans ' . $this->transitions[$this->putting]);
	}

	protected function _putresources()
	{
		$this->putting = 0;
		parent::_putresources();
		if (!$this->outlines) return;
		$first = $this->outlinesObject = $this->n + 1;
		$this->_newobj();
		$top = array_keys(array_filter($this->outlines, fn($o) => $o['parent'] == 0));
		$this->_put(sprintf('<</Type /Outlines /First %d 0 R /Last %d 0 R /Count %d>>', $first + reset($top), $first + end($top), count($top)));
		$this->_put('endobj');
		foreach ($this->outlines as $id => $outline) {
			$siblings = array_keys(array_filter($this->outlines, fn($o) => $o['parent'] == $outline['parent']));
			$children = array_keys(array_filter($this->outlines, fn($o) => $o['parent'] == $id));
			$at = array_search($id, $siblings);
			$this->_newobj();
			$s = sprintf('<</Title %s /Parent %d 0 R', $this->_textstring($this->encode($outline['text'])), $first + $outline['parent']);
			if ($at > 0) $s .= sprintf(' /Prev %d 0 R', $first + $siblings[$at - 1]);
			if ($at < count($siblings) - 1) $s .= sprintf(' /Next %d 0 R', $first + $siblings[$at + 1]);
			if ($children) $s .= sprintf(' /First %d 0 R /Last %d 0 R /Count %d', $first + reset($children), $first + end($children), $outline['open'] ? count($children) : -count($children));
			$page = $this->numbers[$outline['page']] ?? 1;
			$this->_put($s . sprintf(' /Dest [%d 0 R /Fit]>>', $this->PageInfo[$page]['n']));
			$this->_put('endobj');
		}
	}

	protected function _putcatalog()
	{
		parent::_putcatalog();
		if ($this->outlinesObject) $this->_put(sprintf('/Outlines %d 0 R', $this->outlinesObject));
		if ($mode = $this->pageMode ?? ($this->outlinesObject ? 'UseOutlines' : null)) $this->_put("/PageMode /$mode");
		if ($this->preferences) $this->_put('/ViewerPreferences <<' . implode(' ', $this->preferences) . '>>');
	}
}

function doc($id) { return Document::$documents[$id]; }

function cpdf_global_set_document_limits($maxpages, $maxfonts, $maximages, $maxannotations, $maxobjects) { return true; }

function cpdf_open($compression, $filename = null, $doc_limits = null)
{
	Document::$documents[$id = Document::$next++] = new Document($compression, $filename);
	return $id;
}

function cpdf_page_init($pdf, $page_number, $orientation, $height, $width, $unit = 72)
{
	return doc($pdf)->addPageOf($page_number, $orientation, $height, $width, $unit);
}

function cpdf_set_current_page($pdf, $page_number)
{
	$document = doc($pdf);
	if (!isset($document->numbers[$page_number])) return !\warn(E_WARNING, "cpdf_set_current_page(): page $page_number was not initialised");
	$document->page = $document->numbers[$page_number];
	return true;
}

function cpdf_finalize_page($pdf, $page_number) { return isset(doc($pdf)->numbers[$page_number]); }

function cpdf_finalize($pdf)
{
	$document = doc($pdf);
	$bytes = $document->bytes();
	return $document->filename === null || $document->filename === '' || file_put_contents($document->filename, $bytes) !== false;
}

function cpdf_output_buffer($pdf) { echo doc($pdf)->bytes(); return true; }
function cpdf_save_to_file($pdf, $filename) { return file_put_contents($filename, doc($pdf)->bytes()) !== false; }

function cpdf_close($pdf)
{
	unset(Document::$documents[$pdf]);
	return true;
}

function cpdf_set_title($pdf, $text) { doc($pdf)->SetTitle($text, true); return true; }
function cpdf_set_subject($pdf, $text) { doc($pdf)->SetSubject($text, true); return true; }
function cpdf_set_keywords($pdf, $text) { doc($pdf)->SetKeywords($text, true); return true; }
function cpdf_set_creator($pdf, $text) { doc($pdf)->SetCreator($text, true); return true; }

/** ClibPDF's viewer preferences: the flags by their lower-case names, and the page modes by number. */
function cpdf_set_viewer_preferences($pdf, $preferences)
{
	$document = doc($pdf);
	$modes = ['UseNone', 'UseOutlines', 'UseThumbs', 'FullScreen'];
	foreach ((array)$preferences as $name => $value) {
		if ($name === 'pagemode') $document->pageMode = $modes[$value] ?? 'UseNone';
		elseif ($name === 'nonfspagemode') $document->preferences[] = '/NonFullScreenPageMode /' . ($modes[$value] ?? 'UseNone');
		elseif ($flag = ['hidetoolbar' => 'HideToolbar', 'hidemenubar' => 'HideMenubar', 'hidewindowui' => 'HideWindowUI',
			'fitwindow' => 'FitWindow', 'centerwindow' => 'CenterWindow'][$name] ?? null) $document->preferences[] = "/$flag " . ($value ? 'true' : 'false');
	}
	return true;
}

/** Font files: only the core fonts are written, so the directories and map are kept and not read. */
function cpdf_set_font_directories($pdf, $pfmdir, $pfbdir) { return true; }
function cpdf_set_font_map_file($pdf, $filename) { return true; }

function cpdf_set_page_animation($pdf, $transition, $duration, $direction = 0, $orientation = 0, $inout = 0)
{
	$document = doc($pdf);
	$styles = ['R', 'Split', 'Blinds', 'Box', 'Wipe', 'Dissolve', 'Glitter', 'R'];
	$document->transitions[$document->page] = sprintf('<</Type /Trans /S /%s /D %.2F /Di %d /Dm /%s /M /%s>>',
		$styles[$transition] ?? 'R', $duration, $direction, $orientation ? 'V' : 'H', $inout ? 'O' : 'I');
	return true;
}

function annotate($pdf, $llx, $lly, $urx, $ury, $mode, $dictionary)
{
	$document = doc($pdf);
	$rect = vsprintf('%.2F %.2F %.2F %.2F', array_map(fn($v) => $document->point($v, $mode), [$llx, $lly, $urx, $ury]));
	$document->annotations[$document->page][] = "<</Type /Annot /Rect [$rect] $dictionary>>";
	return true;
}

function cpdf_add_annotation($pdf, $llx, $lly, $urx, $ury, $title, $content, $mode = 0)
{
	$document = doc($pdf);
	return annotate($pdf, $llx, $lly, $urx, $ury, $mode, '/Subtype /Text /T ' . $document->_textstring($document->encode($title)) . ' /Contents ' . $document->_textstring($document->encode($content)));
}

function cpdf_set_action_url($pdf, $xll, $yll, $xur, $yur, $url, $mode = 0)
{
	return annotate($pdf, $xll, $yll, $xur, $yur, $mode, '/Subtype /Link /Border [0 0 0] /A <</S /URI /URI ' . doc($pdf)->_textstring($url) . '>>');
}

/** Adds an outline entry after the last one (sublevel 0) or under it (1) and gives its id. */
function cpdf_add_outline($pdf, $lastoutline, $sublevel, $open, $pagenr, $text)
{
	$document = doc($pdf);
	$parent = $sublevel ? $lastoutline : ($document->outlines[$lastoutline]['parent'] ?? 0);
	$document->outlines[$id = count($document->outlines) + 1] = ['parent' => $parent, 'open' => $open, 'page' => $pagenr, 'text' => $text];
	return $id;
}

function cpdf_begin_text($pdf) { return doc($pdf)->op('BT'); }
function cpdf_end_text($pdf) { return doc($pdf)->op('ET'); }
function cpdf_set_font($pdf, $fontname, $size, $encoding = null) { return doc($pdf)->setFontOf($fontname, $size); }
function cpdf_set_leading($pdf, $distance) { return doc($pdf)->op('TL', $distance); }
function cpdf_set_char_spacing($pdf, $space) { return doc($pdf)->op('Tc', $space); }
function cpdf_set_word_spacing($pdf, $space) { return doc($pdf)->op('Tw', $space); }
function cpdf_set_horiz_scaling($pdf, $scale) { return doc($pdf)->op('Tz', $scale); }
function cpdf_set_text_rise($pdf, $value) { return doc($pdf)->op('Ts', $value); }
function cpdf_set_text_rendering($pdf, $mode) { return doc($pdf)->op('Tr', $mode); }
function cpdf_set_text_matrix($pdf, $matrix) { return doc($pdf)->op('Tm', ...array_values((array)$matrix)); }
function cpdf_rotate_text($pdf, $angle) { doc($pdf)->textAngle = (float)$angle; return true; }

function cpdf_set_text_pos($pdf, $x, $y, $mode = 0)
{
	$document = doc($pdf);
	return $document->textAt($x, $y, $mode, $document->textAngle);
}

function cpdf_text($pdf, $text, $x, $y, $mode = 0, $orientation = null, $alignmode = 0)
{
	$document = doc($pdf);
	$document->textAt($x, $y, $mode, $orientation ?? $document->textAngle);
	return $document->show($text);
}

function cpdf_show_xy($pdf, $text, $x, $y, $mode = 0)
{
	cpdf_set_text_pos($pdf, $x, $y, $mode);
	return doc($pdf)->show($text);
}

function cpdf_show($pdf, $text) { return doc($pdf)->show($text); }
function cpdf_continue_text($pdf, $text) { return doc($pdf)->show($text, "'"); }
function cpdf_stringwidth($pdf, $text) { $document = doc($pdf); return $document->GetStringWidth($document->encode($text)); }

function cpdf_setgray_fill($pdf, $value) { return doc($pdf)->op('g', $value); }
function cpdf_setgray_stroke($pdf, $value) { return doc($pdf)->op('G', $value); }
function cpdf_setgray($pdf, $value) { return cpdf_setgray_fill($pdf, $value) && cpdf_setgray_stroke($pdf, $value); }
function cpdf_setrgbcolor_fill($pdf, $red, $green, $blue) { return doc($pdf)->op('rg', $red, $green, $blue); }
function cpdf_setrgbcolor_stroke($pdf, $red, $green, $blue) { return doc($pdf)->op('RG', $red, $green, $blue); }
function cpdf_setrgbcolor($pdf, $red, $green, $blue) { return cpdf_setrgbcolor_fill($pdf, $red, $green, $blue) && cpdf_setrgbcolor_stroke($pdf, $red, $green, $blue); }

function cpdf_setlinewidth($pdf, $width) { return doc($pdf)->op('w', $width); }
function cpdf_setlinecap($pdf, $value) { return doc($pdf)->op('J', $value); }
function cpdf_setlinejoin($pdf, $value) { return doc($pdf)->op('j', $value); }
function cpdf_setmiterlimit($pdf, $value) { return doc($pdf)->op('M', $value); }
function cpdf_setflat($pdf, $value) { return doc($pdf)->op('i', $value); }
function cpdf_setdash($pdf, $white, $black) { doc($pdf)->_out(sprintf('[%.4F %.4F] 0 d', $black, $white)); return true; }

function cpdf_save($pdf) { return doc($pdf)->op('q'); }
function cpdf_restore($pdf) { return doc($pdf)->op('Q'); }

function cpdf_translate($pdf, $x, $y, $mode = 0)
{
	$document = doc($pdf);
	return $document->op('cm', 1, 0, 0, 1, $document->point($x, $mode), $document->point($y, $mode));
}

function cpdf_scale($pdf, $x_scale, $y_scale) { return doc($pdf)->op('cm', $x_scale, 0, 0, $y_scale, 0, 0); }

function cpdf_rotate($pdf, $angle)
{
	$a = deg2rad($angle);
	return doc($pdf)->op('cm', cos($a), sin($a), -sin($a), cos($a), 0, 0);
}

function cpdf_newpath($pdf) { return true; }
function cpdf_moveto($pdf, $x, $y, $mode = 0) { return doc($pdf)->path('m', $x, $y, $mode); }
function cpdf_lineto($pdf, $x, $y, $mode = 0) { return doc($pdf)->path('l', $x, $y, $mode); }

function cpdf_rmoveto($pdf, $x, $y, $mode = 0)
{
	$document = doc($pdf);
	return $document->path('m', $document->pointX + $document->point($x, $mode), $document->pointY + $document->point($y, $mode), 1);
}

function cpdf_rlineto($pdf, $x, $y, $mode = 0)
{
	$document = doc($pdf);
	return $document->path('l', $document->pointX + $document->point($x, $mode), $document->pointY + $document->point($y, $mode), 1);
}

function cpdf_curveto($pdf, $x1, $y1, $x2, $y2, $x3, $y3, $mode = 0)
{
	$document = doc($pdf);
	[$document->pointX, $document->pointY] = [$document->point($x3, $mode), $document->point($y3, $mode)];
	return $document->op('c', $document->point($x1, $mode), $document->point($y1, $mode), $document->point($x2, $mode), $document->point($y2, $mode), $document->pointX, $document->pointY);
}

function cpdf_rect($pdf, $x, $y, $width, $height, $mode = 0)
{
	$document = doc($pdf);
	return $document->op('re', $document->point($x, $mode), $document->point($y, $mode), $document->point($width, $mode), $document->point($height, $mode));
}

/** An arc of Bézier curves of at most 90 degrees each, from the start angle to the end, counter-clockwise. */
function cpdf_arc($pdf, $x, $y, $radius, $start, $end, $mode = 0)
{
	$document = doc($pdf);
	[$cx, $cy, $r] = [$document->point($x, $mode), $document->point($y, $mode), $document->point($radius, $mode)];
	while ($end < $start) $end += 360;
	$segments = max(1, (int)ceil(($end - $start) / 90));
	$step = deg2rad(($end - $start) / $segments);
	$a = deg2rad($start);
	$document->path('m', $cx + $r * cos($a), $cy + $r * sin($a), 1);
	$k = 4 / 3 * tan($step / 4) * $r;
	for ($i = 0; $i < $segments; $i++, $a += $step) {
		$b = $a + $step;
		cpdf_curveto($pdf, $cx + $r * cos($a) - $k * sin($a), $cy + $r * sin($a) + $k * cos($a),
			$cx + $r * cos($b) + $k * sin($b), $cy + $r * sin($b) - $k * cos($b), $cx + $r * cos($b), $cy + $r * sin($b), 1);
	}
	return true;
}

function cpdf_circle($pdf, $x, $y, $radius, $mode = 0) { return cpdf_arc($pdf, $x, $y, $radius, 0, 360, $mode) && cpdf_closepath($pdf); }

function cpdf_closepath($pdf) { return doc($pdf)->op('h'); }
function cpdf_stroke($pdf) { return doc($pdf)->op('S'); }
function cpdf_closepath_stroke($pdf) { return doc($pdf)->op('s'); }
function cpdf_fill($pdf) { return doc($pdf)->op('f'); }
function cpdf_fill_stroke($pdf) { return doc($pdf)->op('B'); }
function cpdf_closepath_fill_stroke($pdf) { return doc($pdf)->op('b'); }
function cpdf_clip($pdf) { return doc($pdf)->op('W n'); }

function cpdf_import_jpeg($pdf, $filename, $x, $y, $angle, $width, $height, $x_scale, $y_scale, $gsave, $mode = 0)
{
	return doc($pdf)->importJpeg($filename, $x, $y, $angle, $width, $height, $x_scale, $y_scale, $gsave, $mode);
}
