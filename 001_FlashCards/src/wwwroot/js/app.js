// The functions that the app's components call through JavaScript interop or inline handlers

function SetTheme(theme) {
    document.documentElement.setAttribute("data-theme", theme);
}

function ScrollToPosition(selector, n) {
    var strip = document.querySelector(selector);
    if (strip && strip.children[n - 1]) {
        strip.scrollLeft = strip.children[n - 1].offsetLeft - strip.offsetLeft;
    }
}

function ScrollLessons(step) {
    var strip = document.querySelector(".div-lessons");
    if (strip && strip.children.length > 0) {
        strip.scrollBy({ left: step * strip.children[0].offsetWidth, behavior: "smooth" });
    }
}

function Backward() {
    ScrollLessons(-1);
}

function Forward() {
    ScrollLessons(1);
}

// The card follows the finger; a swipe to the left is "I remember", to the right "I forget"
var cardTouch = { startX: 0, dx: 0 };

function CardTouchStart(event, el) {
    cardTouch.startX = event.touches[0].clientX;
    cardTouch.dx = 0;
    el.style.transition = "none";
}

function CardTouchMove(event, el) {
    cardTouch.dx = event.touches[0].clientX - cardTouch.startX;
    el.style.transform = "translateX(" + cardTouch.dx + "px) rotate(" + cardTouch.dx / 20 + "deg)";
}

function CardTouchEnd(el, id) {
    var limit = el.offsetWidth / 4;
    el.style.transition = "transform .3s ease";
    el.style.transform = "";
    if (cardTouch.dx < -limit) {
        DotNet.invokeMethodAsync("FlashCards", "PositiveAnswar");
    } else if (cardTouch.dx > limit) {
        DotNet.invokeMethodAsync("FlashCards", "NegativeAnswar");
    }
    cardTouch.dx = 0;
}
