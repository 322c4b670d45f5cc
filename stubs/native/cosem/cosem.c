/* cosem: replacement written in its own issue. */
