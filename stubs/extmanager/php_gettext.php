<?php
/*
 * gettext (PHP 8.2's): the messages locale is the environment's, as a program that uses gettext sets it; where the
 * environment names none, C.UTF-8, whose catalogues are <directory>/C.UTF-8/LC_MESSAGES/<domain>.mo.
 */

if (!extension_loaded('gettext')) return false;

if (in_array(setlocale(LC_MESSAGES, ''), [false, 'C', 'POSIX'], true)) setlocale(LC_MESSAGES, 'C.UTF-8');
