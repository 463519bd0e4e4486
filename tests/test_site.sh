# The start: / opens Website/Home, and the pages render through the layout.
check "/ opens Home" has "$(get /)" '<title>Home - Curry Shoes'
for p in About Contact; do check "$p renders in the layout" has "$(get /Website/$p)" "<title>$p - Curry Shoes"; done
