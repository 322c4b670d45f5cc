/* hdlc: replacement written in its own issue. */
