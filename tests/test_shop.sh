# The customer's and the admin's pages: WebsiteController and UserLogController.
check "an empty cart shows an empty cart" has "$(get /Website/Cart)" '<h2>Cart</h2>'
check "checkout without logging in renders" has "$(get /Website/Checkout)" 'cust_ID" type="hidden" value=""'
check "shop links each variant's details" has "$(get /Website/Shop)" 'href="/Website/Product_Details/2?clr=White"'
check "product details lists the sizes in that colour" has "$(get '/Website/Product_Details/1?clr=Red')" '<option value="9.5">9.5</option>'
check "add to cart lands on the shop" test "$(fetch /Website/Product_Details id=1 clr=Red size=9.5 qty=2)" = "302 $base/Website/Shop"
fetch /Website/Product_Details id=1 clr=Red size=9 qty=1 > /dev/null
fetch /Website/Product_Details id=2 clr=White size=7 qty=1 > /dev/null
check "the same product and colour adds to its line; the total follows" test "$(get /Website/Cart | grep -oE '<td>3</td><td>360</td>|Total: [0-9]+' | tr '\n' ' ')" = "<td>3</td><td>360</td> Total: 450 "
get '/Website/Remove/2?clr=White' > /dev/null
check "remove takes the line out; the total follows" test "$(get /Website/Cart | grep -oE 'Curry Runner|Total: [0-9]+')" = "Total: 360"

check "a wrong password shows the login again" test "$(fetch /UserLog/Login email=customer@example.com pass=wrong)" = "200 "
check "the customer logs in" test "$(fetch /UserLog/Login email=customer@example.com pass=shoes123)" = "302 $base/"
check "checkout carries the customer's id and address" test "$(get /Website/Checkout | grep -oE 'value="(1|12 Court Street)"' | tr '\n' ' ')" = 'value="1" value="12 Court Street" '
to=$(fetch /Website/Checkout_proceed "__RequestVerificationToken=$(token /Website/Checkout)" orderMaster.cust_ID=1 'customer.c_address=5 New Road')
check "checkout saves the order and lands on the invoice" test "$to $(sql 'select * from Order_Master')" = "302 $base/Website/Invoice 1|1|5 New Road|1"
sql "insert into Customer values (2, 'other@example.com', 'x', 'y'); insert into Order_Master values (2, 2, 'y', 1)"
check "the invoice lists the customer's own orders" test "$(get /Website/Invoice | grep -oE '<td>[a-z]+@example.com</td><td>[^<]*')" = '<td>customer@example.com</td><td>5 New Road'
check "logout lands on login" test "$(fetch /UserLog/Logout)" = "302 $base/UserLog/Login"
check "logout ends the session" has "$(get /Website/Checkout)" 'cust_ID" type="hidden" value=""'
check "the account page renders" has "$(get /UserLog/Index)" '<title>Account'

check "the admin's credentials open the dashboard" test "$(fetch /Website/Dashboard 'adminname=Jane Example' 'password=<ADMIN_PASSWORD>')" = "302 $base/Website/Dashboard"
check "the dashboard renders" has "$(get /Website/Dashboard)" '<h2>Dashboard</h2>'
fetch /Website/Dashboard 'adminname=Jane Example' password=wrong > /dev/null
check "a wrong admin password shows the admin login again" grep -qF '<h2>Admin login</h2>' $tmp/page
