# The admin's catalogue: ProductsController and Prd_DetailsController.
check "the catalogue needs the admin's login" has "$(fetch /Products/Index) $(fetch /Prd_Details/Index)" "AdminLogin?ReturnUrl=%2fProducts%2fIndex 302 $base/Website/AdminLogin?ReturnUrl=%2fPrd_Details%2fIndex"
fetch /Website/Dashboard 'adminname=Jane Example' 'password=<ADMIN_PASSWORD>' > /dev/null
check "products list with their category" has "$(get /Products/Index)" '<td>Curry Flow 10</td><td>Basketball</td>'
check "product details; no id is 400, an unknown id 404" test "$(get /Products/Details/1 | grep -c '<h2>Curry Flow 10')$(fetch /Products/Details)$(fetch /Products/Details/99)" = "1400 404 "
form /Products/Create prd_name=Trainer ctgry_ID=2 > /dev/null
id=$(sql "select prd_ID from Product where prd_name = 'Trainer' and ctgry_ID = 2")
check "product create saves it" test -n "$id"
form /Products/Create prd_name=Bad ctgry_ID=x > /dev/null
check "an invalid product shows the form again" grep -qF 'value="Bad"' $tmp/page
form /Products/Edit/$id prd_ID=$id prd_name=Trainer2 ctgry_ID=1 > /dev/null
check "product edit saves it" test "$(sql "select prd_name, ctgry_ID from Product where prd_ID = $id")" = "Trainer2|1"
form /Products/Delete/$id > /dev/null
check "product delete removes it" test -z "$(sql "select 1 from Product where prd_ID = $id")"

check "variants list with product and colour" has "$(get /Prd_Details/Index)" '<td>Curry Flow 10</td><td>Red</td><td>9.5</td>'
check "variant details; no id is 400, an unknown key 404" test "$(get '/Prd_Details/Details/1?clr=Red&size=9.5' | grep -c '<h2>Curry Flow 10, Red')$(fetch '/Prd_Details/Edit?size=9')$(fetch '/Prd_Details/Delete/1?clr=Blue&size=9')" = "1400 404 "
clr=$(get /Prd_Details/Create | sed -n 's/.*<option value="\([^"]*\)">Black<.*/\1/p')
form /Prd_Details/Create prd_ID=1 colour=$clr size=11 w8=0.5 qty=3 price_current=115 > /dev/null
check "variant create saves the colour picked" test "$(sql "select qty from Prd_Details where colour = 'Black' and size = 11")" = 3
form '/Prd_Details/Edit/1?clr=Black&size=11' prd_ID=1 colour=Black size=11 w8=0.6 qty=4 price_current=99 > /dev/null
check "variant edit saves it" test "$(sql "select qty, price_current from Prd_Details where size = 11")" = "4|99.0"
form '/Prd_Details/Delete/1?clr=Black&size=11' > /dev/null
check "variant delete removes it" test -z "$(sql "select 1 from Prd_Details where size = 11")"
