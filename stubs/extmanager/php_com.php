<?php
/*
 * Plain stand-in for php_com's VARIANT: COM is Windows' own and can't be had here. A VARIANT holds the value, type
 * and codepage it was made with; __get and __set read and write them (other names, the properties of an object value),
 * and __call runs the named method of the value, or the named function on the value.
 */

const VT_EMPTY = 0, VT_NULL = 1, VT_I4 = 3, VT_R8 = 5, VT_BSTR = 8, VT_DISPATCH = 9, VT_BOOL = 11, VT_VARIANT = 12, VT_ARRAY = 8192;
const CP_ACP = 0;

class VARIANT
{
	public $value;
	public $type;
	public $codepage;

	public function __construct($value = null, $type = null, $codepage = CP_ACP)
	{
		$this->value = $value;
		$this->type = $type ?? match (true) {
			$value === null => VT_NULL, is_int($value) => VT_I4, is_float($value) => VT_R8, is_bool($value) => VT_BOOL,
			is_array($value) => VT_ARRAY | VT_VARIANT, is_object($value) => VT_DISPATCH, default => VT_BSTR,
		};
		$this->codepage = $codepage;
	}

	public function __get($name)
	{
		if (property_exists($this, $name)) return $this->$name;
		return is_object($this->value) ? $this->value->$name : null;
	}

	public function __set($name, $value)
	{
		if (property_exists($this, $name)) $this->$name = $value;
		elseif (is_object($this->value)) $this->value->$name = $value;
	}

	public function __call($name, $args)
	{
		return is_object($this->value) ? $this->value->$name(...$args) : $name($this->value, ...$args);
	}
}
