<?php
/* imap (php8.2-imap): adds imap_header, which PHP 8.2 lacks, from imap_headerinfo. */

if (!extension_loaded('imap')) return false;

aliases(['imap_header' => 'imap_headerinfo']);
