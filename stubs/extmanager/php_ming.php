<?php
/*
 * Plain stand-in for the ming module's SWF renderer, which can't be had: the SWF classes keep what the calls build
 * (each object its constructor's arguments and its calls in order), methods that make objects give objects of the right
 * class (SWFMovie::add an SWFDisplayItem, SWFShape::addFill an SWFFill …), and SWFMovie's output() and save() write a
 * readable listing of the movie: the module's settings, then each call of the movie, with the objects it adds and their
 * calls. Sizes come from a plain model: a bitmap's from its image file, a font's glyphs half an em wide.
 */

namespace php_ming;

final class Settings
{
	public static array $values = ['scale' => 20, 'swf version' => 5, 'cubic threshold' => 10000, 'constants' => 0];
	public static int $next = 1;
}

function ming_setscale($scale) { Settings::$values['scale'] = $scale; }
function ming_useswfversion($version) { Settings::$values['swf version'] = $version; }
function ming_setcubicthreshold($threshold) { Settings::$values['cubic threshold'] = $threshold; }
function ming_useconstants($use) { Settings::$values['constants'] = $use; }
function ming_keypress($char) { return (ord($char) & 0x7f) << 9; }
function swfbutton_keypress($char) { return ming_keypress($char); }

/** An object of the stand-in: its number, its constructor's arguments and its calls. */
abstract class Thing
{
	public int $number = 0;
	public array $arguments = [];
	public array $calls = [];

	public function __construct(...$args)
	{
		$this->number = Settings::$next++;
		$this->arguments = $args;
	}

	/** Keeps the call and gives the object's answer: nothing but for what a subclass makes. */
	public function __call($name, $args)
	{
		$this->number = $this->number ?: Settings::$next++;
		$this->calls[] = [$name, $args];
		return null;
	}

	public function name() { return 'SWF' . ucfirst(substr(strrchr(static::class, '\\'), 4)) . ' #' . $this->number; }

	/** The listing of the object: its name and arguments, then its calls, indented. */
	public function listing($indent = '')
	{
		$lines = [$indent . $this->name() . ($this->arguments ? '(' . values($this->arguments) . ')' : '')];
		foreach ($this->calls as [$name, $args]) {
			$lines[] = "$indent  $name(" . values($args) . ')';
			foreach ($args as $arg) if ($arg instanceof Thing && !$arg instanceof swfdisplayitem) $lines[] = $arg->listing("$indent    ");
		}
		return implode("\n", $lines);
	}

	/** Keeps the call and gives a new object of the class, as the call's result. */
	protected function make($name, $args, $class, ...$constructorArgs)
	{
		$this->__call($name, $args);
		return new $class(...$constructorArgs);
	}
}

/** The values as the listing writes them: objects by name, strings quoted, arrays in brackets. */
function values(array $values)
{
	return implode(', ', array_map(fn($v) => $v instanceof Thing ? $v->name() : (is_string($v) ? var_export($v, true) : (is_array($v) ? '[' . values($v) . ']' : var_export($v, true))), $values));
}

class swfmovie extends Thing
{
	public function add($thing) { return $this->make('add', [$thing], swfdisplayitem::class, $thing); }

	/** The listing of the movie: the module's settings, then the movie's calls with what they add. */
	public function listing($indent = '')
	{
		$settings = implode(', ', array_map(fn($k, $v) => "$k $v", array_keys(Settings::$values), Settings::$values));
		$frames = 1 + count(array_filter($this->calls, fn($c) => $c[0] === 'nextframe'));
		$lines = ["SWF movie ($settings), $frames frame(s)", parent::listing($indent)];
		foreach ($this->calls as [$name, $args]) if ($name === 'add') $lines[] = "  display of " . $args[0]->name() . ': ' . displays($this, $args[0]);
		return implode("\n", $lines) . "\n";
	}

	public function output($compression = 0) { $listing = $this->listing(); echo $listing; return strlen($listing); }
	public function save($filename, $compression = 0) { return file_put_contents($filename, $this->listing()); }
	public function savetofile($stream, $compression = 0) { return fwrite($stream, $this->listing()); }
}

/** The calls of the display items of a thing that the movie or sprite added. */
function displays(Thing $container, Thing $thing)
{
	$calls = [];
	foreach (DisplayItems::$of[spl_object_id($thing)] ?? [] as $item) foreach ($item->calls as [$name, $args]) $calls[] = "$name(" . values($args) . ')';
	return $calls ? implode(' ', $calls) : 'in place';
}

final class DisplayItems
{
	public static array $of = [];
}

class swfdisplayitem extends Thing
{
	public function __construct($thing = null)
	{
		parent::__construct();
		if ($thing) DisplayItems::$of[spl_object_id($thing)][] = $this;
	}
}

class swfsprite extends Thing
{
	public function add($thing) { return $this->make('add', [$thing], swfdisplayitem::class, $thing); }
}

class swfshape extends Thing
{
	public function addfill(...$args) { return $this->make('addfill', $args, swffill::class, ...$args); }
}

class swfmorph extends Thing
{
	public function getshape1() { return $this->make('getshape1', [], swfshape::class); }
	public function getshape2() { return $this->make('getshape2', [], swfshape::class); }
}

class swffill extends Thing {}
class swfgradient extends Thing {}
class swfaction extends Thing {}
class swfbutton extends Thing {}
class swftextfield extends Thing {}

class swfbitmap extends Thing
{
	public function size() { $size = is_string($this->arguments[0] ?? null) ? @getimagesize($this->arguments[0]) : false; return $size ?: [0, 0]; }
	public function getwidth() { $this->__call('getwidth', []); return $this->size()[0]; }
	public function getheight() { $this->__call('getheight', []); return $this->size()[1]; }
}

class swffont extends Thing
{
	public function getwidth($string) { $this->__call('getwidth', [$string]); return strlen($string) * 512; }
	public function getascent() { return 800; }
	public function getdescent() { return 224; }
	public function getleading() { return 0; }
}

class swftext extends Thing
{
	private function height() { foreach ($this->calls as [$name, $args]) if ($name === 'setheight') $height = $args[0]; return $height ?? 240; }
	public function getwidth($string) { $this->__call('getwidth', [$string]); return strlen($string) * $this->height() / 2; }
	public function getascent() { return $this->height() * 800 / 1024; }
	public function getdescent() { return $this->height() * 224 / 1024; }
	public function getleading() { return 0; }
}
