# The start: the default route opens Website/Home, and the pages render through the layout.
page=$(get /)
check "home opens at / in the layout" has "$page" '<h2>Curry Shoes</h2>'
check "layout links the admin login" has "$page" 'href="/Website/AdminLogin"'
check "about renders" has "$(get /Website/About)" '<title>About - Curry Shoes'
check "contact renders" has "$(get /Website/Contact)" '<title>Contact - Curry Shoes'
