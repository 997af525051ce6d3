// Loads the stored questions of the type chosen in TypeList; a row opens the edit page of its
// type, and a type chosen in CreateTypeList opens its create page.
$(function () {
    var editPages = { text: 'TextInput', radiogroup: 'RadioBox', tagbox: 'DropDown', boolean: 'Boolean', rating: 'Rating' };

    function load() {
        $.getJSON('/api/questionnaire/questions', { type: $('#TypeList').val() }, function (questions) {
            $('#questions tbody').empty().append(questions.map(function (question) {
                var link = $('<a>').text(question.title)
                    .attr('href', '/Questions/EditQuestion/' + editPages[question.type] + '?QuestionId=' + question.id);
                return $('<tr>').append($('<td>').append(link), $('<td>').text(question.type),
                    $('<td>').text(question.isRequired), $('<td>').text(question.isVisible));
            }));
        });
    }

    $('#TypeList').on('change', load);
    $('#CreateTypeList').on('change', function () {
        if (this.value !== '') {
            location.href = '/Questions/CreateQuestion/' + questionTypeNames[this.value];
        }
    });
    load();
});
