/* encrypt: replacement written in its own issue. */
