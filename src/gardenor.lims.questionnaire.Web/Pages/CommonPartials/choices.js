// Edits the choices of a radio group or multi-select in the #jsGrid of its options partial, and
// posts them as repeated fields under the partial's name for choices.
$(function () {
    var grid = $('#jsGrid');
    if (!grid.length) {
        return;
    }
    grid.jsGrid({
        width: '100%',
        inserting: true,
        editing: true,
        data: grid.data('choices').map(function (text) { return { text: text }; }),
        fields: [{ name: 'text', type: 'text', validate: 'required' }, { type: 'control' }]
    });
    grid.closest('form').on('submit', function () {
        var form = $(this);
        grid.jsGrid('option', 'data').forEach(function (choice) {
            $('<input type="hidden">').attr('name', grid.data('name')).val(choice.text).appendTo(form);
        });
    });
});
