// The add-question start page: a question is added from the questions list, where its type is
// chosen; the survey data table is the questionnaire list.
$(function () {
    $('#create-question').on('click', function () {
        location.href = '/Questions/Index';
    });
    $('#survey-list').on('click', function () {
        location.href = '/Questionnaire/Index';
    });
});
