<?php
/* exif (PHP 8.2's): adds read_exif_data, which PHP 8.2 lacks, as exif_read_data. */

if (!extension_loaded('exif')) return false;

aliases(['read_exif_data' => 'exif_read_data']);
