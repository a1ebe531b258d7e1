<?php
/*
 * gd (php8.2-gd): adds image2wbmp, jpeg2wbmp and png2wbmp, which PHP 8.2 lacks, over imagewbmp, and the imageps*
 * functions of Type 1 fonts over FreeType (imagefttext and imageftbbox with the Type 1 font file). A font's
 * encoding, extension and slant are kept with it; FreeType draws the font as it is.
 */

if (!extension_loaded('gd')) return false;

final class PsFont
{
	public function __construct(public string $file, public ?string $encoding = null, public float $extend = 1.0, public float $slant = 0.0) {}
}

function image2wbmp($image, $filename = null, $threshold = null)
{
	$width = imagesx($image);
	$height = imagesy($image);
	$mono = imagecreate($width, $height);
	imagecolorallocate($mono, 255, 255, 255);
	$black = imagecolorallocate($mono, 0, 0, 0);
	for ($y = 0; $y < $height; $y++) {
		for ($x = 0; $x < $width; $x++) {
			$c = imagecolorsforindex($image, imagecolorat($image, $x, $y));
			if (intdiv($c['red'] + $c['green'] + $c['blue'], 3) < ($threshold ?? 128)) imagesetpixel($mono, $x, $y, $black);
		}
	}
	return imagewbmp($mono, $filename, $black);
}

/** The image resized to the height and width, black where its mean is below the threshold (0 to 8) times 32. */
function wbmp_of($function, $load, $file, $wbmpname, $dest_height, $dest_width, $threshold)
{
	if ($threshold < 0 || $threshold > 8) {
		trigger_error("$function(): Invalid threshold value '$threshold'", E_USER_WARNING);
		return false;
	}
	if (($source = $load($file)) === false) return false;
	$image = imagecreatetruecolor($dest_width, $dest_height);
	imagecopyresized($image, $source, 0, 0, 0, 0, $dest_width, $dest_height, imagesx($source), imagesy($source));
	return image2wbmp($image, $wbmpname, $threshold * 32);
}

function jpeg2wbmp($jpegname, $wbmpname, $dest_height, $dest_width, $threshold)
{
	return wbmp_of('jpeg2wbmp', 'imagecreatefromjpeg', $jpegname, $wbmpname, $dest_height, $dest_width, $threshold);
}

function png2wbmp($pngname, $wbmpname, $dest_height, $dest_width, $threshold)
{
	return wbmp_of('png2wbmp', 'imagecreatefrompng', $pngname, $wbmpname, $dest_height, $dest_width, $threshold);
}

function imagepsloadfont($filename)
{
	if (is_readable($filename)) return new PsFont($filename);
	trigger_error("imagepsloadfont(): Couldn't find the font file", E_USER_WARNING);
	return false;
}

function imagepsfreefont(PsFont $font) { return true; }
function imagepsencodefont(PsFont $font, $encodingfile) { $font->encoding = $encodingfile; return is_readable($encodingfile); }
function imagepsextendfont(PsFont $font, $extend) { $font->extend = $extend; return true; }
function imagepsslantfont(PsFont $font, $slant) { $font->slant = $slant; return true; }

/** Gives [lower left x, lower left y, upper right x, upper right y] of FreeType's eight corners. */
function ps_box($corners)
{
	return $corners === false ? false : [$corners[0], $corners[1], $corners[4], $corners[5]];
}

function imagepstext($image, $text, PsFont $font, $size, $foreground, $background, $x, $y, $space = 0, $tightness = 0, $angle = 0.0, $antialias_steps = 4)
{
	return ps_box(imagefttext($image, $size, $angle, $x, $y, $foreground, $font->file, $text));
}

function imagepsbbox($text, PsFont $font, $size, $space = 0, $tightness = 0, $angle = 0.0)
{
	return ps_box(imageftbbox($size, $angle, $font->file, $text));
}
